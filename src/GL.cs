/*
 * A process-wide singleton hub for an NGUI-based Unity client. It builds the UI root and camera,
 * creates manager components on one holder object, and fits camera viewports and widget sizes to
 * the device aspect ratio. It also offers shortcuts for popups, effects, button wiring, resource
 * loading and network error handling. Inst builds the object lazily and applies only application
 * settings; Start then creates the UI prefabs and the first managers and launches the logo scene,
 * while InitLang and InitManagers each add a later group once. Manager getters return null until
 * the step that creates them has run, and loading popups, the network progress counter and cached
 * device values are shared by every caller.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

/// <summary>
/// GL has no base class, so Unity never calls Start or OnApplicationQuit on it by itself; they run
/// only when other code calls them, and every component it relies on is added to other GameObjects.
/// </summary>
public class GL
{
    // 프로그램 실행 배율
    public enum ScreenRatio
    {
        /// <summary>
        /// ScreenRatioInfo only ever returns R_3__4 through R_9__19_5, ordered widest to narrowest.
        /// It never produces None, and Count equals 4, the number of real ratios.
        /// </summary>
        None = -1,
        R_3__4 = 0,
        R_9__16 = 1,
        R_9__18_5 = 2,
        R_9__19_5 = 3,
        Count
    }

    // com.ralvitia.utils 패키지
    private const string        UNITY_ACTIVITY_CLASS_NAME = "com.unity3d.player.UnityPlayer";
    /// <summary>
    /// Name of the static field on the Unity player class that holds the running Android activity.
    /// DeviceCountryCode and GetDeviceUUID read it to pass a context into the Java helpers.
    /// </summary>
    private const string        UNITY_CURRENT_ACTIVITY = "currentActivity";

    // 고유번호 획득을 위한 정의
    private const string        BRIREVAN_UTILS_PACKAGE_NAME = "com.ralvitia.utils";
    /// <summary>
    /// Java helper class and static method called by GetDeviceUUID with the current activity. A
    /// null or empty result, or an exception, sends GetDeviceUUID to the config-stored fallback.
    /// </summary>
    private const string        DEVICE_ID_CLASSNAME = "com.ralvitia.utils.DeviceUniqueID";
    private const string        GET_DEVICEUUID_FUNCNAME = "getDeviceUUID";
    /// <summary>
    /// Cache for GetDeviceUUID. Null means not resolved yet; once set, the value is returned for
    /// the rest of the session without touching the Java bridge or the config again.
    /// </summary>
    private string              m_DeviceUUID;

    // Device의 시간 포맷 획득을 위한 정의
    private const string        DATEPATTERN_CLASSNAME = "com.ralvitia.utils.DateFormatPattern";
    /// <summary>
    /// The date-pattern method and GET_USERCOUNTRY_FUNCNAME are both called as static methods on
    /// the class named by DATEPATTERN_CLASSNAME; only the country call takes the activity as an
    /// argument.
    /// </summary>
    private const string        GET_DATEFORMATPATTERN_FUNCNAME = "getDateFormatPattern";

    // Device의 휴대폰 국가코드 획득을 위한 정의
    private const string        GET_USERCOUNTRY_FUNCNAME = "getUserCountry";

    // PlayerPrefs에 저장하는 bool 값
    public const int            INT_TRUE = 1;
    /// <summary>
    /// PlayerPrefs stores only ints, floats and strings, so bools are written as INT_TRUE (1) and
    /// INT_FALSE (0).
    /// </summary>
    public const int            INT_FALSE = 0;
    public const bool           BOOL_TRUE = true;

    // Main Manager
    private GameObject          m_GameUIRootObj = null;
    /// <summary>
    /// Filled by FindGameObjects from the instantiated GameUIRoot prefab. m_UICamera is the camera
    /// that the aspect-ratio and stretch helpers below measure against, so those helpers must not
    /// be called before Start.
    /// </summary>
    private GameObject          m_UICameraObj = null;
    private Camera              m_UICamera;
    private GameObject          m_MgrScriptsObj = null;

    // UI BG Sprite
    private UISprite m_bgSprite;

    // Manager Object Reference
    private ServerConfig            m_ServerConfig = null;
    /// <summary>
    /// Created by InitLang together with the network and string managers; the getters below return
    /// null until InitLang has run.
    /// </summary>
    private LocalDataManager        m_LocalDataManager = null;
    private VNManager               m_VNManager = null;
    private LoginManager            m_LoginManager = null;

    /// <summary>
    /// Creation groups: the resource, sound, popup, scene and effect managers are added by
    /// PreInitManagers during Start; the HTTP and string managers by InitLang; the time, ad,
    /// data-refresh, screen-effect and rank managers, plus ServerConfig, by InitManagers. All
    /// components live on m_MgrScriptsObj.
    /// </summary>
    private BundleResManager        m_ResourceMgr = null;
    private IHttpNetworkManager     m_HttpNetworkMgr = null;
    private LocalStringManager      m_LocalStringMgr = null;
    private TimeManager             m_TimeMgr = null;
    private SceneManager            m_SceneMgr = null;
    private SoundManager            m_SoundMgr;
    private PopupManager            m_PopupMgr;
    private EffectManager           m_EffectMgr;
    private IGoogleADManager        m_GoogleADManager;
    private DataRefreshManager      m_DataRefreshMgr = null;
    private ScreenEffectScene       m_ScreenEffectMgr = null;
    private RankManager             m_RankManager = null;

    // Interface State Variables
    private bool m_IsExternalProcessing = false;
    /// <summary>
    /// Plain state handed between callers through the Target* properties. Start resets them to
    /// None, 0, 0 and -1.
    /// </summary>
    private GLEnum.BuildingType m_TargetBuildingType;
    private int m_TargetTabIndex = 0;
    private int m_TargetSubTabIndex = 0;
    private long m_TargetHeroHiredID;

    /// <summary>
    /// Cached Android API level. -1 means not computed yet; GetAndroidSDKVer replaces it once with
    /// a non-negative value and returns the cache afterwards.
    /// </summary>
    private int m_AndroidSDKVer = -1;

    /// <summary>
    /// The single instance, created on the first Inst access.
    /// </summary>
    private static GL m_Instance = null;

    // Popup
    private LoadingPopup            m_LoadingPopup = null;
    /// <summary>
    /// Each reference is non-null only while its popup is open through this class. HideLoadingPopup
    /// and HideQLoadingPopup close both and null them, which lets the Show methods decide whether
    /// to reuse a popup or create one.
    /// </summary>
    private QLoadingPopup           m_QLoadingPopup = null;

    // Android Market URL
    private string                  m_MarketURL;

    // Effect Position
    private Vector3 m_EffectPosition = Vector3.zero;

    // 한번만 초기화하기 위한 변수
    private bool m_InitLang = false;
    /// <summary>
    /// These flags make InitLang and InitManagers run their bodies once. Repeat calls return at
    /// once, and nothing after the constructor resets them.
    /// </summary>
    private bool m_InitManager = false;

    // NoticeID
    private long m_NoticeID = 0;

    // 진동 ON OFF 변수
    private bool m_VibrateOn;

    // 스크림 모드
    public bool m_ScoreMode=false;
    // 상태창 밴배경그림 체크
    private bool m_ScreenReSize;

    public GLEnum.GameVNMode m_GameVNMode = GLEnum.GameVNMode.None;

    // singleton회 시킨 생성자
    private GL()
    {
        // The constructor only clears the init guards and applies application-wide settings. No
        // GameObject or manager exists until Start is called.
        m_InitLang = false;
        m_InitManager = false;

        InitApplication();
    }

    /// <summary>
    /// Lazily creates the singleton on first access. The first caller therefore triggers
    /// InitApplication, but Start still has to be called separately.
    /// </summary>
    public static GL Inst
    {
        get
        {
            if (m_Instance == null)
                m_Instance = new GL();

            return m_Instance;
        }
    }

    //Manager Getter
    public LocalDataManager LocalDataMgr
    {
        get { return m_LocalDataManager; }
    }
    public VNManager VNMgr
    {
        get { return m_VNManager; }
    }
    public LoginManager LoginMgr
    {
        get { return m_LoginManager; }
    }

    // 네트워크 연결
    public bool IsNetwork { get; private set; }
    /// <summary>
    /// IsNetwork holds only what the last caller reported here; nothing in this class checks
    /// connectivity itself.
    /// </summary>
    public void NetWorkSuccess(bool _value)
    {
        IsNetwork = _value;
    }
    
    /// <summary>
    /// True when the UI camera view is narrower than 9:16, compared in floored thousandths. A
    /// 9:19.5 view gives floor(461.5)=461 &lt; 562, so true; an exact 9:16 view gives 562, not
    /// greater, so false. It is computed from the camera and does not read m_ScreenReSize.
    /// </summary>
    public bool ScreenReSize
    {
        get
        {
            return Mathf.Floor((9.0f * 1000.0f / 16.0f)) > Mathf.Floor((Inst.UICameraScreenSize.x / Inst.UICameraScreenSize.y * 1000.0f));
        }
    }
    // 스크린 비율 가져오기
    public ScreenRatio ScreenRatioInfo
    {
        get {
            ScreenRatio screenRatio = ScreenRatio.R_3__4;
            int multiNum = 1000;
            // Width/height of the UI camera view in thousandths, floored. The thresholds floor to
            // 750, 562, 486 and 461 and are checked widest first. 1080x1920 gives 562 and lands on
            // R_9__16; 1080x2340 gives 461 and lands on R_9__19_5. Anything below 461 also maps to
            // R_9__19_5, and anything 750 or wider, landscape included, maps to R_3__4. The value
            // comes from the camera's pixel rect, so after AdjustUICameraPixelRect it reflects the
            // letterboxed view, not the raw screen.
            float checkRatio = Mathf.Floor((Inst.UICameraScreenSize.x / Inst.UICameraScreenSize.y * multiNum));
            if (Mathf.Floor((3.0f * multiNum / 4.0f)) <= checkRatio)
                screenRatio = ScreenRatio.R_3__4;
            else if (Mathf.Floor((9.0f * multiNum / 16.0f)) <= checkRatio)
                screenRatio = ScreenRatio.R_9__16;
            else if (Mathf.Floor((9.0f * multiNum / 18.5f)) <= checkRatio)
                screenRatio = ScreenRatio.R_9__18_5;
            else if (Mathf.Floor((9.0f * multiNum / 19.5f)) <= checkRatio)
                screenRatio = ScreenRatio.R_9__19_5;
            else
                screenRatio = ScreenRatio.R_9__19_5;
            
            return screenRatio;
        }
    }


    //장면 진행 여부.
    int m_networkProgressCount { get { return ___networkProgressCount; }

        set
        {
            // Negative values are clamped to 0, so an extra NetworkProgress=false while the
            // counter is already zero leaves it at zero.
            if (value < 0)
            {
                ___networkProgressCount = 0;
                return;
            }
            ___networkProgressCount = value;
        }
    }
    int ___networkProgressCount;

    /// <summary>
    /// Works as a nesting counter: each true increments, each false decrements, and the flag stays
    /// true while the count is above zero. For example, true, true, false leaves a count of 1 and
    /// the flag true; one more false drops the count to 0 and the flag to false.
    /// </summary>
    public bool NetworkProgress
    {
        get
        {
            return ___networkProgress;
        }
        set
        {
            if (value) m_networkProgressCount++;
            else m_networkProgressCount--;
            ___networkProgress = (m_networkProgressCount > 0) ? true : false;
        }
    }
    bool ___networkProgress;

    /// <summary>
    /// Call once, after Inst exists and while a GameObject named GlobalScripts is in the scene.
    /// Order matters: FindGameObjects creates the UI camera and the manager holder that
    /// PreInitManagers adds components to, and PreInitManagers creates DM, whose config
    /// GetTitleFont reads. PreInitManagers ends by requesting the logo scene, so GetTitleFont runs
    /// after that request.
    /// </summary>
    public void Start()
    {
        // 멤버 변수들 초기화
        m_LoadingPopup = null;
        m_QLoadingPopup = null;
        m_MarketURL = string.Empty;
        m_IsExternalProcessing = false;
        m_EffectPosition = Vector3.zero;
        m_TargetBuildingType = GLEnum.BuildingType.None;
        m_TargetTabIndex = 0;
        m_TargetSubTabIndex = 0;
        m_TargetHeroHiredID = -1;

        FindGameObjects();
        PreInitManagers();

        GetTitleFont();
    }

    /// <summary>
    /// Reached from PreInitManagers after DM exists. It applies the saved vibrate flag and target
    /// frame rate, letterboxes the UI camera to the supported ratio range, then asks the scene
    /// manager for the logo scene with no delay.
    /// </summary>
    private void GameLaunch()
    {
        m_VibrateOn = DM.Inst.ConfigData.VibrateOn;

        FrameRate = DM.Inst.ConfigData.FrameRate;
               
        AdjustUICameraPixelRect(m_UICamera);
        m_SceneMgr.LaunchScene(GLEnum.SceneType.LogoScene, 0.0f, false);
    }

    public void OnApplicationQuit()
    {
    }

    /// <summary>
    /// True once InitManagers has started. The flag is set before the managers are created, so it
    /// already reads true while their Init calls run.
    /// </summary>
    public bool IsInitManager
    {
        get { return m_InitManager; }
    }

    public GameObject GameUIRootObj { get { return m_GameUIRootObj; } }
    public GameObject UICameraObj { get { return m_UICameraObj; } }
    public Camera UICamera { get { return m_UICamera; } }
    /// <summary>
    /// UICameraSize is the orthographic half-height and UICameraRatio the pixel aspect of the
    /// camera viewport. UICameraScreenSize combines them into view width and height in world units;
    /// half-height 1 on a 1080x1920 viewport gives (1.125, 2).
    /// </summary>
    public float UICameraSize { get { return m_UICamera.orthographicSize; } }
    public float UICameraRatio { get { return (float)m_UICamera.pixelWidth / (float)m_UICamera.pixelHeight; } }
    public Vector2 UICameraScreenSize { get { return new Vector2(UICameraSize * 2 * UICameraRatio, UICameraSize * 2); } }



    public long NoticeID
    {
        get { return m_NoticeID; }
        set { m_NoticeID = value; }
    }

    public bool VibrateOn
    {
        get { return m_VibrateOn; }
        set { m_VibrateOn = value; }
    }

    // Manager getter
    public ServerConfig ServerCfg { get { return m_ServerConfig; } }
    public BundleResManager ResourceMgr { get { return m_ResourceMgr; } }
    public IHttpNetworkManager HttpNetMgr { get { return m_HttpNetworkMgr; } }
    public LocalStringManager LocalStringMgr { get { return m_LocalStringMgr; } }
    public TimeManager TimeMgr { get { return m_TimeMgr; } }
    public SceneManager SceneMgr { get { return m_SceneMgr; } }
    public SoundManager SoundMgr { get { return m_SoundMgr; } }
    public PopupManager PopupMgr { get { return m_PopupMgr; } }
    public EffectManager EffectMgr { get { return m_EffectMgr; } }
    public IGoogleADManager GoogleADMgr { get { return m_GoogleADManager; } }
    public ScreenEffectScene ScreenEffectMgr { get { return m_ScreenEffectMgr; } }
    public RankManager RankMgr { get { return m_RankManager; } }
    public DataRefreshManager DataRefreshManager { get { return m_DataRefreshMgr; } }

    public string MarketURL
    {
        get { return m_MarketURL; }
        set { m_MarketURL = value; }
    }

    public bool IsExternalProcessing
    {
        get { return m_IsExternalProcessing; }
        set { m_IsExternalProcessing = value; }
    }

    public GLEnum.BuildingType TargetBuildingType
    {
        get { return m_TargetBuildingType; }
        set { m_TargetBuildingType = value; }
    }

    public int TargetTabIndex
    {
        get { return m_TargetTabIndex; }
        set { m_TargetTabIndex = value; }
    }

    public int TargetSubTabIndex
    {
        get { return m_TargetSubTabIndex; }
        set { m_TargetSubTabIndex = value; }
    }

    public long TargetHeroHiredID
    {
        get { return m_TargetHeroHiredID; }
        set { m_TargetHeroHiredID = value; }
    }

    /// <summary>
    /// Raw device aspect from Screen.width/height, unlike UICameraRatio, which follows the adjusted
    /// camera viewport. Portrait 1080x1920 gives 0.5625; landscape gives values above 1.
    /// </summary>
    public float SysResRatio { get { return (float)Screen.width / (float)Screen.height; } }

    #region 작업시 배율 주의 해야하는 변수.
    // UI 리소스 작업시 해상도는 0.46153846f // 1024 x 555 해상도 적용
    // UI 리소스 작업시 해상도는 0.5625f // 1024 x 576 해상도 적용
    public float UIResRatio
    {
        get
        {
            // Clamps SysResRatio into [0.46153846, 0.75]; the upper bound equals 3/4 and the lower
            // 9/19.5, the widest and narrowest ScreenRatio cases. A ratio of 0.5625 stays 0.5625,
            // 1080x2400 (0.45) becomes 0.46153846, and any landscape screen becomes 0.75.
            if (SysResRatio >= 0.46153846f && SysResRatio <= 0.75f)
                return SysResRatio;
            else
                return (SysResRatio < 0.46153846f) ? 0.46153846f : 0.75f;
        }
    }

    // 9:16비율(1:1.777)
    public float UIResRatio_9_16
    {
        get
        {
            // Same clamp, but capped at 9:16 (0.5625), so a 3:4 screen becomes 0.5625 and
            // AdjustUICameraPixelRect_9_16 adds side bars for it.
            if (SysResRatio >= 0.46153846f && SysResRatio <= 0.5625f)
                return SysResRatio;
            else
                return (SysResRatio < 0.46153846f) ? 0.46153846f : 0.5625f;
        }
    }

    /// <summary>
    /// True when the screen aspect lies outside the range that UIResRatio leaves unchanged.
    /// FindGameObjects checks it once at startup to decide whether to add the background panel
    /// behind the bars. 1080x2400 (0.45) and any landscape screen return true; 1080x1920 returns
    /// false.
    /// </summary>
    public bool IsExceedRatio()
    {
        return (SysResRatio < 0.46153846f || SysResRatio > 0.75f);
    }
    #endregion

    #region Market & Platform & Environment
    /// <summary>
    /// These platform flags are constants that return false. InitManagers reads IsKakao and
    /// ClientVersionForUI reads IsDebugMode, so the ad-manager choice depends only on platform and
    /// SDK level, and the version string gets no test suffix.
    /// </summary>
    public bool IsKakao
    {
        get { return false; }
    }

    public bool IsGlobal
    {
        get { return false; }
    }

    public bool IsNox
    {
        get { return false; }
    }

    public bool CanFacebookShare
    {
        get { return false; }
    }

    public bool IsFBGameroom
    {
        get { return false; }
    }

    public bool IsDebugMode
    {
        get
        {
            return false;
        }
    }

    public RuntimePlatform Platform
    {
        get { return Application.platform; }
    }

    /// <summary>
    /// Resolved once per session by GetDeviceUUID and then served from m_DeviceUUID.
    /// </summary>
    public string DeviceUniqueID
    {
        get { return GetDeviceUUID(); }
    }

    public string DeviceDatePattern
    {
        get
        {
            // Stays empty unless the Java class is reached; the helper's return value is passed
            // through unchanged.
            string pattern = string.Empty;

            // Android-only Java bridge. The returned string is a date pattern.
            using (AndroidJavaClass datePattern = new AndroidJavaClass(DATEPATTERN_CLASSNAME))
            {
                if (datePattern != null)
                {
                    pattern = datePattern.CallStatic<string>(GET_DATEFORMATPATTERN_FUNCNAME);
                }
            }

            return pattern;
        }
    }

    /// <summary>
    /// 국가코드를 얻어낸다.
    /// 언어는 틀려도 국가 코드가 틀리지 않을수 있으며, 언어 코드가 틀렸지만 국가코드가 맞을수 있음
    /// </summary>
    public string DeviceCountryCode
    {
        // Reads the current activity from the Unity player class and hands it to the Java country
        // method. The result starts as an empty string and is replaced only when both the activity
        // and the helper class are obtained.
        get
        {
            string countryCode = string.Empty;

            using (AndroidJavaClass jc = new AndroidJavaClass(UNITY_ACTIVITY_CLASS_NAME))
            {
                if (jc != null)
                {
                    AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>(UNITY_CURRENT_ACTIVITY);
                    if (jo != null)
                    {
                        using (AndroidJavaClass datePattern = new AndroidJavaClass(DATEPATTERN_CLASSNAME))
                        {
                            if (datePattern != null)
                            {
                                countryCode = datePattern.CallStatic<string>(GET_USERCOUNTRY_FUNCNAME, jo);
                            }
                        }
                    }
                }
            }

            return countryCode;
        }
    }

    /// <summary>
    /// Resolution order: the cached value; then an ID from the Java helper; else the UUID kept in
    /// the config data; else a new one from MakeDeviceUUID. When the platform supplies an ID, the
    /// UUID kept in the config is removed.
    /// </summary>
    private string GetDeviceUUID()
    {
        if (m_DeviceUUID != null) return m_DeviceUUID;

        string deviceUUID = null;

        // Any exception from the Java bridge is logged as a warning and treated like an empty
        // result, so the config fallback runs.
        try
        {
            AndroidJavaObject currentActivity = null;
            using (AndroidJavaClass jc = new AndroidJavaClass(UNITY_ACTIVITY_CLASS_NAME))
            {
                if (jc != null)
                {
                    currentActivity = jc.GetStatic<AndroidJavaObject>(UNITY_CURRENT_ACTIVITY);
                    if (currentActivity != null)
                    {
                        using (AndroidJavaClass udid = new AndroidJavaClass(DEVICE_ID_CLASSNAME))
                        {
                            if (udid != null)
                            {
                                deviceUUID = udid.CallStatic<string>(GET_DEVICEUUID_FUNCNAME, currentActivity);
                            }
                        }
                    }
                }
            }
        }
        catch (Exception e)
        {
            Debug.LogWarning(e);
        }

        // Null and empty results are treated alike; both select the config-stored path.
        if (string.IsNullOrEmpty(deviceUUID))
        {
            // UUID의 갱신을 방지하기 위해 LocalDataProvider에서 UUID를 보관하는 법을 사용합니다.
            string deviceKeyFromPref = DM.Inst.ConfigData.GetDeviceUUID();

            // 보관 정보가 없을 경우 신규 UUID를 생성한 후 이를 보관합니다.
            if (string.IsNullOrEmpty(deviceKeyFromPref))
            {
                deviceUUID = DM.Inst.ConfigData.MakeDeviceUUID();
            }
            else
            {
                deviceUUID = deviceKeyFromPref;
            }
        }
        else
        {
            // Platform 에서 UUID를 확보에 성공했는 경우 보관 중인 UUID를 날린다.
            DM.Inst.ConfigData.RemoveDeviceUUID();
        }
        
        // Whichever path produced it, the value is cached. A later call repeats the whole lookup
        // only if the result ended up null.
        m_DeviceUUID = deviceUUID;

        return deviceUUID;
    }

    /// <summary>
    /// Capability flags compare the cached API level: 16 and up for IsGooglePlaySupport and
    /// IsAdMobSupport, 14 for video playback, 23 for runtime permissions. When the OS string has no
    /// API- part, GetAndroidSDKVer falls back to 16, so those cases report the first three true and
    /// permissions false.
    /// </summary>
    public bool IsGooglePlaySupport
    {
        get { return GetAndroidSDKVer() >= 16; }
    }

    public bool IsAdMobSupport
    {
        get { return GetAndroidSDKVer() >= 16; }
    }

    public bool IsVideoPlaySupport
    {
        get { return GetAndroidSDKVer() >= 14; }
    }

    public bool IsAndroidReqPermission
    {
        get { return GetAndroidSDKVer() >= 23; }
    }
    #endregion

    #region 프레임 처리 및 Android SDK Version 확인
    /// <summary>
    /// Returns the larger of totalTime/200 and one frame at the configured frame rate, so a
    /// duration is split into at most 200 steps but never one shorter than a frame. At 30 fps,
    /// totalTime 1000 gives max(5, 0.033)=5, while totalTime 2 gives max(0.01, 0.033)=0.033.
    /// </summary>
    public float ProgressIntevalTime(long totalTime)
    {
        int targetFrame = DM.Inst.ConfigData.FrameRate;

        double preTime = (double)totalTime / 200;
        double targetTime = ((double)1 / (double)targetFrame);

        return (float)Math.Max(preTime, targetTime);
    }

    private int AndroidAPIVerParser()
    {
        int result = 0;

        string os = SystemInfo.operatingSystem;

        // For an OS string containing "API-29", the regex takes that token and every non-digit is
        // stripped, giving 29. No match, or a token with no digits, leaves result at 0.
        Regex nameGetter = new Regex(@"API-[0-9]*");
        Match match = nameGetter.Match(os);
        if (match.Success)
        {
            string apiValue = Regex.Replace(match.Value, @"\D", string.Empty);
            int.TryParse(apiValue, out result);
        }

        return result;
    }

    /// <summary>
    /// Parses once and caches. A result of 0 (nothing parsed) becomes 16, so every capability check
    /// treats an unknown level as 16.
    /// </summary>
    public int GetAndroidSDKVer()
    {
        if (m_AndroidSDKVer >= 0) return m_AndroidSDKVer;

        int ver = AndroidAPIVerParser();
        if (ver == 0)
            ver = 16;

        m_AndroidSDKVer = ver;

        return ver;
    }

    /// <summary>
    /// Thin wrapper over Application.targetFrameRate. InitApplication sets vSyncCount to 0 so that
    /// vertical sync does not override this target.
    /// </summary>
    public int FrameRate
    {
        get
        {
            return Application.targetFrameRate;
        }
        set
        {
            Application.targetFrameRate = value;
        }
    }
    #endregion

    /// <summary>
    /// The checks run in sequence without else, but the platforms exclude each other, so at most
    /// one assignment takes effect. Every other platform, WindowsPlayer included, yields None.
    /// </summary>
    public GLEnum.MarketType ClientMarket
    {
        get
        {
            GLEnum.MarketType marketType = GLEnum.MarketType.None;

            if (Platform == RuntimePlatform.IPhonePlayer)
                marketType = GLEnum.MarketType.AppleStore;
            if (Platform == RuntimePlatform.Android)
                marketType = GLEnum.MarketType.GooglePlay;
            if (Platform == RuntimePlatform.WindowsPlayer)
                marketType = GLEnum.MarketType.None;

            return marketType;
        }
    }

    public string ClientVersion
    {
        get 
        {
            return "Ver.1.0.02";
        }
    }

    public bool IsTestServer
    {
        get
        {
            return false;
        }
    }

    /// <summary>
    /// Appends "_TEST" only when IsDebugMode is true. With the constant above it never is, so the
    /// UI shows ClientVersion unchanged.
    /// </summary>
    public string ClientVersionForUI
    {
        get
        {
            string versionString = ClientVersion;

            if (IsDebugMode)
            {
                versionString += "_TEST";
            }

            return versionString;
        }
    }

    public Vector3 EffectPosition
    {
        get { return m_EffectPosition; }
        set { m_EffectPosition = value; }
    }

    /// <summary>
    /// DebugLog, DebugLogWarning and DebugLogError have empty bodies, so the warnings this class
    /// issues through them (duplicate handler installs, missing collider, missing font) produce no
    /// output.
    /// </summary>
    public void DebugLog(object obj)
    {
    }

    public void DebugLogWarning(object obj)
    {
    }

    public void DebugLogError(object obj)
    {
    }

    /// <summary>
    /// Vibrates only when m_VibrateOn is set. GameLaunch loads the flag from the config, and the
    /// VibrateOn setter changes only the field.
    /// </summary>
    public void Vibrate()
    {
        if(m_VibrateOn)
            Handheld.Vibrate();
    }

    /// <summary>
    /// Computes size / UIResRatio / 2 from the screen aspect; size 1024 on a 9:16 screen gives 1024
    /// / 0.5625 / 2 ≈ 910.2.
    /// </summary>
    public float GetMaxCamSize(Camera renderCam, float size)
    {
        return size / UIResRatio / 2.0f;
    }


    // 초기 Camera 의 PixelRect 를 조정하여 윈도우 화면 스트레치시 검은 여백이 표시되도록 한다.
    public void AdjustCameraPixelRect(Camera renderCam)
    {
        // Copies the UI camera's letterboxed viewport onto another camera so both render into the
        // same area; call it after AdjustUICameraPixelRect has run.
        renderCam.pixelRect = m_UICamera.pixelRect;
    }

    /// <summary>
    /// Letterboxes renderCam to the clamped aspect UIResRatio and records the cut direction in
    /// m_ScreenReSize: true for bars at top and bottom, false for bars at the sides. GameLaunch
    /// calls it on the UI camera.
    /// </summary>
    public void AdjustUICameraPixelRect(Camera renderCam)
    {
        // 1. 기본 Pixel 사이즈를 획득한다.
        Rect adjustRect = renderCam.pixelRect;

        // The original size is kept apart because adjustRect is overwritten step by step and later
        // lines still need the old width and height.
        float orgHeight = adjustRect.height;
        float orgWidth = adjustRect.width;

        // 2. 비율을 맞추기 위한 계산을 수행한다.
        float sysRatio = adjustRect.width / adjustRect.height;

        // 화면 사이즈를 비율에 맞춰 축소한다.
        if (UIResRatio >= sysRatio)
        {
            // 세로 방향의 검은 여백을 만든다.
            adjustRect.height = (adjustRect.height * sysRatio) / UIResRatio;
            // Narrow portrait, 1080x2400: sysRatio 0.45 ≤ 0.4615, so the new height =
            // 2400*0.45/0.4615 ≈ 2340 and y = (2400-2340)/2 = 30, leaving 30-pixel bars above and
            // below. If renderCam spans the whole screen and its aspect is inside the range, the
            // two ratios are equal, the height stays the same and y is 0, yet this branch still
            // sets m_ScreenReSize true.
            adjustRect.y = (orgHeight - adjustRect.height) / 2;

            // orgHeight*sysRatio equals the original width, so the rect keeps its full width.
            adjustRect.width = orgHeight * sysRatio;
            adjustRect.x = 0;
            m_ScreenReSize = true;
        }
        else
        {
            // 가로 방향의 검은 여백을 만든다.
            adjustRect.width = (adjustRect.width * UIResRatio) / sysRatio;
            // Landscape, 1920x1080: sysRatio 1.778 > 0.75, so the new width = 1920*0.75/1.778 =
            // 810 and x = (1920-810)/2 = 555, leaving side bars.
            adjustRect.x = (orgWidth - adjustRect.width) / 2;

            // orgWidth/sysRatio equals the original height, so the full height is kept.
            adjustRect.height = orgWidth / sysRatio;
            adjustRect.y = 0;
            m_ScreenReSize = false;
        }

        // 3. 조정된 Rect 를 UICamear 에 반영한다.
        renderCam.pixelRect = adjustRect;
    }

    // 새로운 UI비율 적용 9:16으로 맞추기 만든 함수
    public bool AdjustUICameraPixelRect_9_16(Camera renderCam)
    {
        // 1. 기본 Pixel 사이즈를 획득한다.
        Rect adjustRect = renderCam.pixelRect;

        // Same letterboxing as AdjustUICameraPixelRect, but the range is capped at 9:16 through
        // UIResRatio_9_16, and the bar direction is returned.
        float orgHeight = adjustRect.height;
        float orgWidth = adjustRect.width;

        // 2. 비율을 맞추기 위한 계산을 수행한다.
        float sysRatio = adjustRect.width / adjustRect.height;

        // 화면 사이즈를 비율에 맞춰 축소한다.
        if (UIResRatio_9_16 >= sysRatio)
        {
            // 세로 방향의 검은 여백을 만든다.
            adjustRect.height = (adjustRect.height * sysRatio) / UIResRatio_9_16;
            adjustRect.y = (orgHeight - adjustRect.height) / 2;

            adjustRect.width = orgHeight * sysRatio;
            adjustRect.x = 0;
            m_ScreenReSize = true;
        }
        else
        {
            // 가로 방향의 검은 여백을 만든다.
            adjustRect.width = (adjustRect.width * UIResRatio_9_16) / sysRatio;
            adjustRect.x = (orgWidth - adjustRect.width) / 2;

            adjustRect.height = orgWidth / sysRatio;
            adjustRect.y = 0;
            m_ScreenReSize = false;
            // Side bars occur only for screens wider than 9:16. For 1536x2048: width =
            // 1536*0.5625/0.75 = 1152 and x = 192. In that case the background sprite is switched
            // on behind them; nothing shows if FindGameObjects did not create the sprite.
            Inst.BgSpriteShow(true);
        }

        // 3. 조정된 Rect 를 UICamear 에 반영한다.
        renderCam.pixelRect = adjustRect;

        return m_ScreenReSize;
    }

    //배경 그림 켜 껏다.
    public void BgSpriteShow(bool _check)
    {
        // m_bgSprite exists only when IsExceedRatio was true at startup, so on other screens this
        // call does nothing and BgSpriteCheck reports false.
        if (m_bgSprite == null)
        {
            return;
        }

        m_bgSprite.gameObject.SetActive(_check);
    }

    //배경 그림이 켜졌나.
    public bool BgSpriteCheck
    {
        get
        {
            if (m_bgSprite == null)
            {
                return false;
            }

            return m_bgSprite.gameObject.activeSelf;
        }
    }

    //uicamera의 pixel 내용 변경.
    public void UICameraPixelRect(Rect _cameraPixelRect)
    {
        // Sets the UI camera viewport directly, bypassing the aspect calculation, and leaves
        // m_ScreenReSize as it was.
        m_UICamera.pixelRect = _cameraPixelRect;
    }

    // 지정된 UI 에 대해 Global.UICamera 의 픽셀 사이즈를 참조하여 해상도 조정을 진행한다.
    // 조정 방법 => 지정한 props 의 최대 경계 사이즈로 가로 또는 세로 길이를 확장.
    public void StretchToFill(Camera renderCam, UIWidget widget)
    {
        // The target size is measured against m_UICamera. The result is in that camera's world
        // units, and StretchUIWidget divides it by the widget's local scale.
        Vector3 size = new Vector3();
        size.x = widget.width;
        size.y = widget.height;
        size = StretchToFill(m_UICamera, size); // Global.UICamera에 대한 사이즈 조정 적용.

        StretchUIWidget(widget, size.x, size.y);
    }

    public void StretchToFill(Camera renderCam, UIWidget widget, float widthOffset)
    {
        Vector3 size = new Vector3();
        size.x = widget.width;
        size.y = widget.height;
        size = StretchToFill(m_UICamera, size); // Global.UICamera에 대한 사이즈 조정 적용.
        // widthOffset is added after the cover calculation, so the widget ends up that much wider
        // than the cover size and no longer keeps its original aspect.
        size.x += widthOffset;

        StretchUIWidget(widget, size.x, size.y);
    }

    public Vector3 StretchToFill(Camera renderCam, Vector3 size)
    {
        float camRatio = renderCam.pixelRect.width / renderCam.pixelRect.height;
        float propsRatio = size.x / size.y;

        // Cover fit: the size keeps its aspect and is scaled until it fills the camera view on
        // both axes, with one side overflowing. oriSize is the view height (twice the orthographic
        // size) and sizeByWidth the view width.
        float oriSize = renderCam.orthographicSize * 2.0f;
        float sizeByWidth = oriSize * camRatio;

        // With orthographic size 1 on a 9:16 viewport, the view is 1.125 x 2. A square has
        // propsRatio 1 > 0.5625, so the else branch makes it 2 x 2, overflowing sideways. On a 2:1
        // camera (view 4 x 2), the same square takes this branch and becomes 4 x 4, overflowing
        // vertically.
        if (camRatio > propsRatio)
        {
            size.x = sizeByWidth;
            size.y = sizeByWidth / propsRatio;
        }
        else
        {
            size.x = oriSize * propsRatio;
            size.y = oriSize;
        }

        return size;
    }

    /// <summary>
    /// Contain fit through StretchToFit against m_UICamera: the whole widget stays visible, with
    /// empty space on one axis.
    /// </summary>
    public void StretchToFit(Camera renderCam, UIWidget widget)
    {
        Vector3 size = new Vector3();
        size.x = widget.width;
        size.y = widget.height;
        size = StretchToFit(m_UICamera, size); // UICamera에 대한 사이즈 조정 적용.

        StretchUIWidget(widget, size.x, size.y);
    }

    /// <summary>
    /// Measures renderCam itself and uses the same comparison as StretchToFill (camRatio &gt;
    /// propsRatio), so the widget covers that camera's view.
    /// </summary>
    public void StretchToFitRenderCam(Camera renderCam, UIWidget widget)
    {
        Vector3 size = new Vector3();
        size.x = widget.width;
        size.y = widget.height;

        float camRatio = renderCam.pixelRect.width / renderCam.pixelRect.height;
        float propsRatio = size.x / size.y;

        float oriSize = renderCam.orthographicSize * 2.0f;
        float sizeByWidth = oriSize * camRatio;

        if (camRatio > propsRatio)
        {
            size.x = sizeByWidth;
            size.y = sizeByWidth / propsRatio;
        }
        else
        {
            size.x = oriSize * propsRatio;
            size.y = oriSize;
        }

        StretchUIWidget(widget, size.x, size.y);
    }

    public Vector3 StretchToFit(Camera renderCam, Vector3 size)
    {
        float camRatio = renderCam.pixelRect.width / renderCam.pixelRect.height;
        float propsRatio = size.x / size.y;

        float oriSize = renderCam.orthographicSize * 2.0f;
        float sizeByWidth = oriSize * camRatio;

        // Contain fit, the mirror of StretchToFill. With a 1.125 x 2 view and a square, camRatio
        // 0.5625 < 1, so the width becomes 1.125 and the height 1.125/1 = 1.125; it fits inside
        // with space above and below.
        if (camRatio < propsRatio)
        {
            size.x = sizeByWidth;
            size.y = sizeByWidth / propsRatio;
        }
        else
        {
            size.x = oriSize * propsRatio;
            size.y = oriSize;
        }

        return size;
    }

    // 지정된 UIWidget을 width(픽셀 단위)로 스트레치/변형 한다.
    // 참고 : UISprite의 경우 실제 스프라이트 이미지 사이즈에 대한 PixelRatio를 적용하여 맞춘다.
    // 스프라이트 이미지 보다 큰 범위로 확대 할 수 있으나, 중첩된 약간의 이미지 흔들림이 발생한다.
    // UIWidget인 경우 사이즈에 대한 최대 경계선 사이즈는 설정하지 않는다.
    public void StretchUIWidget(UIWidget widget, float width)
    {
        // The current widget.height is passed as the target height and, like any other height,
        // divided by scale.y, so it stays the same only when the local y scale is 1.
        StretchUIWidget(widget, width, widget.height, false);
    }

    // 지정된 UIWidget을 width, height (픽셀 단위)로 스트레치/변형 한다.
    // 참고 : UISprite의 경우 실제 스프라이트 이미지 사이즈에 대한 PixelRatio를 적용하여 맞춘다.
    // 스프라이트 이미지 보다 큰 범위로 확대 할 수 있으나, 중첩된 약간의 이미지 흔들림이 발생한다.
    // UIWidget인 경우 사이즈에 대한 최대 경계선 사이즈는 설정하지 않는다.
    public void StretchUIWidget(UIWidget widget, float width, float height)
    {
        StretchUIWidget(widget, width, height, false);
    }

    // 지정된 UIWidget을 width(픽셀 단위)로 스트레치/변형 한다.
    // 참고 : UISprite의 경우 실제 스프라이트 이미지 사이즈에 대한 PixelRatio를 적용하여 맞춘다.
    // 스프라이트 이미지 보다 큰 범위로 확대 할 수 있으나, 중첩된 약간의 이미지 흔들림이 발생한다.
    // UIWidget인 경우 사이즈에 대한 최대 경계선 사이즈는 설정하지 않는다.
    // isShadowOffset : 쉐도우 포함 여부 변수
    public void StretchUIWidget(UIWidget widget, float width, bool isShadowOffset)
    {
        StretchUIWidget(widget, width, widget.height, isShadowOffset);
    }

    // 지정된 UIWidget을 width, height (픽셀 단위)로 스트레치/변형 한다.
    // 참고 : UISprite의 경우 실제 스프라이트 이미지 사이즈에 대한 PixelRatio를 적용하여 맞춘다.
    // 스프라이트 이미지 보다 큰 범위로 확대 할 수 있으나, 중첩된 약간의 이미지 흔들림이 발생한다.
    // UIWidget인 경우 사이즈에 대한 최대 경계선 사이즈는 설정하지 않는다.
    // isShadowOffset : 쉐도우 포함 여부 변수
    public void StretchUIWidget(UIWidget widget, float width, float height, bool isShadowOffset)
    {
        // Sizes arrive in parent units; dividing by the widget's own localScale gives widget
        // units, so width 400 at scale.x 2 becomes 200. Only the widget's own scale is used, not
        // its parents'.
        Vector3 scale = widget.gameObject.transform.localScale;

        widget.width = Mathf.RoundToInt(width / scale.x);
        widget.height = Mathf.RoundToInt(height / scale.y);

        // With isShadowOffset, the colliders are 8 units larger than the widget on each axis.
        float offset = (isShadowOffset) ? 8 : 0; // 쉐도우 포함 여부에 따른 그림자 추가 크기 설정 변수
        Vector3 boxColliderSize = new Vector3(widget.width + offset, widget.height + offset, 0.0f);
        Vector3 boxColliderCenter = Vector3.zero;

        // Moves the collider centre half its size away from the pivot so the box covers the
        // widget. With a TopLeft pivot and a 200x100 collider, the centre becomes (100, -50). The
        // Center pivot is not listed and keeps (0, 0).
        switch (widget.pivot)
        {
            case UIWidget.Pivot.TopLeft:
                boxColliderCenter.x = boxColliderSize.x / 2;
                boxColliderCenter.y = -boxColliderSize.y / 2;
                break;
            case UIWidget.Pivot.Top:
                boxColliderCenter.y = -boxColliderSize.y / 2;
                break;
            case UIWidget.Pivot.TopRight:
                boxColliderCenter.x = -boxColliderSize.x / 2;
                boxColliderCenter.y = -boxColliderSize.y / 2;
                break;
            case UIWidget.Pivot.Left:
                boxColliderCenter.x = boxColliderSize.x / 2;
                break;
            case UIWidget.Pivot.Right:
                boxColliderCenter.x = -boxColliderSize.x / 2;
                break;
            case UIWidget.Pivot.BottomLeft:
                boxColliderCenter.x = boxColliderSize.x / 2;
                boxColliderCenter.y = boxColliderSize.y / 2;
                break;
            case UIWidget.Pivot.Bottom:
                    boxColliderCenter.y = boxColliderSize.y / 2;
                break;
            case UIWidget.Pivot.BottomRight:
                boxColliderCenter.x = -boxColliderSize.x / 2;
                boxColliderCenter.y = boxColliderSize.y / 2;
                break;
        }

        // Every BoxCollider on the widget's own GameObject gets the same size and centre;
        // colliders on child objects are not changed.
        BoxCollider[] boxColliders = widget.gameObject.GetComponents<BoxCollider>();

        foreach (BoxCollider boxCollider in boxColliders)
        {
            boxCollider.size = boxColliderSize;
            boxCollider.center = boxColliderCenter;
        }
    }

    // 카메라의 Viewport를 직사각형 형태의 화면에 꽉차게 채우도록 조정한다.
    public void StretchToFullScren(Camera renderCam, UIWidget widget)
    {
        // Passes a zero offset, so the widget gets exactly the camera's view size.
        StretchToFullScren(renderCam, widget, Vector3.zero);
    }

    public void StretchToFullScren(Camera renderCam, UIWidget widget, Vector3 offSetPos)
    {
        float camRatio = renderCam.pixelRect.width / renderCam.pixelRect.height;

        Vector3 pos = widget.transform.localPosition;

        // The widget becomes the full view of renderCam plus the absolute offsets: a 1.125 x 2
        // view with offset (0.1, -0.2, 0) gives 1.225 x 2.2. Only the size changes; offSetPos does
        // not move the widget.
        float oriSize = renderCam.orthographicSize * 2.0f;
        float sizeByWidth = oriSize * camRatio;

        // 해당 카메라의 화면사이즈의 비율을 조절
        Vector3 size = new Vector3(sizeByWidth + System.Math.Abs(offSetPos.x), oriSize + System.Math.Abs(offSetPos.y));
        StretchUIWidget(widget, size.x, size.y);
    }

    // 드래그 UI 카메라를 대상 오브젝트 위치로 스트레치 한다.
    public void MoveDraggableCamera(Camera camera, GameObject targetObj)
    {
        // The single-object overloads wrap the target in a list, and the list version reduces
        // targets to the centre of their bounding box. Duration 0 and delay 0 are the defaults,
        // and EaseInOut is the default curve.
        MoveDraggableCamera(camera, targetObj, 0, 0);
    }

    public void MoveDraggableCamera(Camera camera, GameObject targetObj, float duration, float delay)
    {
        List<GameObject> targetObjs = new List<GameObject>();
        targetObjs.Add(targetObj);

        MoveDraggableCamera(camera, targetObjs, duration, delay);
    }

    public void MoveDraggableCamera(Camera camera, List<GameObject> targetObjs)
    {
        MoveDraggableCamera(camera, targetObjs, 0, 0);
    }

    public void MoveDraggableCamera(Camera camera, List<GameObject> targetObjs, float duration, float delay)
    {
        MoveDraggableCamera(camera, targetObjs, duration, delay, UITweener.Method.EaseInOut);
    }

    /// <summary>
    /// Reduces several world positions to one point, the centre of their axis-aligned bounding
    /// rectangle on x and y.
    /// </summary>
    public void MoveDraggableCamera(Camera camera, List<GameObject> targetObjs, float duration, float delay, UITweener.Method method)
    {
        Vector3 targetObjCenter = Vector3.zero;
        Rect targetObjsRect = new Rect();

        // isFirst seeds the rectangle with the first position; a default Rect starts at the origin
        // and would otherwise stretch the box toward (0,0). For positions (0,0) and (4,2) the
        // centre is (2,1). An empty list leaves the rect at zero and targets (0,0).
        bool isFirst = true;
        foreach (GameObject obj in targetObjs)
        {
            if (isFirst)
            {
                isFirst = false;
                targetObjsRect.xMin = obj.transform.position.x;
                targetObjsRect.xMax = obj.transform.position.x;
                targetObjsRect.yMin = obj.transform.position.y;
                targetObjsRect.yMax = obj.transform.position.y;
            }

            targetObjsRect.xMin = Mathf.Min(obj.transform.position.x, targetObjsRect.xMin);
            targetObjsRect.xMax = Mathf.Max(obj.transform.position.x, targetObjsRect.xMax);
            targetObjsRect.yMin = Mathf.Min(obj.transform.position.y, targetObjsRect.yMin);
            targetObjsRect.yMax = Mathf.Max(obj.transform.position.y, targetObjsRect.yMax);
        }

        // Only x and y are taken; the final z comes from the camera in the next overload.
        targetObjCenter.x = targetObjsRect.center.x;
        targetObjCenter.y = targetObjsRect.center.y;

        MoveDraggableCamera(camera, targetObjCenter, duration, delay, method);
    }

    public void MoveDraggableCamera(Camera camera, Vector3 targetWorldPosition)
    {
        MoveDraggableCamera(camera, targetWorldPosition, 0, 0);
    }

    public void MoveDraggableCamera(Camera camera, Vector3 targetWorldPosition, float duration, float delay)
    {
        MoveDraggableCamera(camera, targetWorldPosition, duration, delay, UITweener.Method.EaseInOut);
    }

    /// <summary>
    /// Moves the camera, without a tween when no bounds are known; otherwise it tweens from the
    /// current local position to a target clamped to the widget bounds.
    /// </summary>
    public void MoveDraggableCamera(Camera camera, Vector3 targetWorldPosition, float duration, float delay, UITweener.Method method)
    {
        // 작업 준비
        Vector3 oriLocalPosition = camera.transform.localPosition;
        Vector3 targetLocalPosition = targetWorldPosition;

        // The target is a world position. Its z is replaced by the camera's current local z, then
        // it is converted with the parent's worldToLocalMatrix (w = 1, so the parent's translation
        // applies) to get the camera's new local position.
        targetLocalPosition.z = oriLocalPosition.z;
        targetLocalPosition = camera.transform.parent.worldToLocalMatrix * new Vector4(targetLocalPosition.x, targetLocalPosition.y, targetLocalPosition.z, 1);

        // Bounds가 구해져 있지 않으면 취소
        UIDraggableCamera uiDraggableCamera = camera.GetComponent<UIDraggableCamera>();
        // Without a UIDraggableCamera or its bounds root there is nothing to clamp against, so the
        // camera jumps to the target at once, ignoring duration, delay and method.
        if (uiDraggableCamera == null || uiDraggableCamera.rootForBounds == null)
        {
            camera.transform.localPosition = targetLocalPosition;
            return;
        }

        // 위치 변경을 방해하는 SpringPosition 제거
        SpringPosition springPosition = camera.GetComponent<SpringPosition>();
        // The spring is disabled, not destroyed, and nothing here enables it again.
        if (springPosition != null && springPosition.enabled)
        {
            springPosition.enabled = false;
        }

        // Bounds 정보 Vector2로 변환
        Bounds bounds = NGUIMath.CalculateAbsoluteWidgetBounds(uiDraggableCamera.rootForBounds);
        // World-space bounds of all widgets under rootForBounds; only x and y are kept, as
        // lower-left and upper-right corners.
        Vector2 orLdBounds = new Vector2(bounds.min.x, bounds.min.y);
        Vector2 toRuBounds = new Vector2(bounds.max.x, bounds.max.y);


        // 이동될 위치의 상하좌우 한계를 구한다.
        camera.transform.localPosition = targetLocalPosition;

        // To learn what the view would cover at the target, the camera is placed there briefly.
        // Its viewport corners (camera.rect is normalised, hence the Screen scaling) are turned
        // into world points, then it is moved back. Keep this order, or the corners describe the
        // old view.
        Vector3 orLdScreen = new Vector3(camera.rect.xMin * Screen.width, camera.rect.yMin * Screen.height, 0);
        Vector3 toRuScreen = new Vector3(camera.rect.xMax * Screen.width, camera.rect.yMax * Screen.height, 0);

        orLdScreen = camera.ScreenToWorldPoint(orLdScreen);
        toRuScreen = camera.ScreenToWorldPoint(toRuScreen);

        // Putting the camera back here lets the tween start from where the camera was.
        camera.transform.localPosition = oriLocalPosition;


        // Bounds에 충족되는 카메라의 Local 위치 구하기
        Vector2 offset = NGUIMath.ConstrainRect(orLdBounds, toRuBounds, orLdScreen, toRuScreen);

        // The offset from NGUIMath.ConstrainRect is subtracted from the target so the final view
        // is pulled back toward the widget bounds.
        targetLocalPosition.x -= offset.x;
        targetLocalPosition.y -= offset.y;


        // 혹시 이미 TweenPosition 이 있으면 제거
        TweenPosition[] tweenPositions = camera.gameObject.GetComponents<TweenPosition>();
        // Earlier TweenPosition components are removed so they do not drive the position alongside
        // the new one. Destroy takes effect at the end of the frame, while the new tween is added
        // at once.
        foreach (TweenPosition tweenPosition in tweenPositions)
        {
            UnityEngine.Object.Destroy(tweenPosition);        
        }

        // 이동 수행
        TweenPosition tween = camera.gameObject.AddComponent<TweenPosition>();
        tween.from = oriLocalPosition;
        tween.to = targetLocalPosition;
        tween.duration = duration;
        tween.delay = delay;
        tween.method = method;
        // With ignoreTimeScale false the move follows Time.timeScale, so it stops while game time
        // is paused.
        tween.ignoreTimeScale = false;    
    }

    // Sprite 리소스 관련 함수들
    public bool HasAtlasSprite(UIAtlas atlas, string spriteName)
    {
        // True only when the atlas exists and contains a sprite with that name.
        UISpriteData sd = (atlas == null) ? null : atlas.GetSprite(spriteName);
        return (sd == null) ? false : true;
    }

    public void FixedSpriteRatio(UISprite sprite)
    {
        UISpriteData spriteData = sprite.GetAtlasSprite();
        if (spriteData != null)
        {
            // The full size in atlas pixels includes padding on both sides. A 90x40 frame with 5
            // padding left and right at pixelSize 1 is 100x40, ratio 2.5, so a sprite 40 high
            // becomes 100 wide. Height is kept, only width changes, and nothing happens if the
            // sprite is not found.
            int widthPixel = Mathf.RoundToInt(sprite.atlas.pixelSize * (spriteData.width + spriteData.paddingLeft + spriteData.paddingRight));
            int heightPixel = Mathf.RoundToInt(sprite.atlas.pixelSize * (spriteData.height + spriteData.paddingTop + spriteData.paddingBottom));

            float ratio = ((float)widthPixel / (float)heightPixel);

            sprite.width = Mathf.RoundToInt((float)sprite.height * ratio);
        }
    }

    public void FixedSpriteRatioFitWidth(UITexture texture)
    {
        if (texture != null && texture.mainTexture != null)
        {
            int widthPixel = Mathf.RoundToInt(texture.pixelSize * texture.mainTexture.width);
            int heightPixel = Mathf.RoundToInt(texture.pixelSize * texture.mainTexture.height);

            // Height follows width: a 512x256 texture gives ratio 0.5, so width 300 sets height
            // 150. A null texture or a missing mainTexture leaves the widget unchanged.
            float ratio = ((float)heightPixel / (float)widthPixel);

            texture.height = Mathf.RoundToInt((float)texture.width * ratio);
        }
    }

    // U3d UICompoents의 버튼 이벤트 설정 함수
    // EventDelegate : target이 MonoBehaviour를 상속받은 곳에 존재해야 함.
    public void InstallButtonEvent(GameObject owner, MonoBehaviour mono, string functionName)
    {
        // Adds a UIButton to owner if it has none, then appends an onClick delegate for
        // mono.functionName. Any delegate already present with the same method name blocks the
        // install, whatever object it points at.
        UIButton uiButton = owner.GetComponent<UIButton>();
        if (uiButton != null)
        {
            List<EventDelegate> l = uiButton.onClick;
            foreach (EventDelegate e in l)
            {
                if (e.methodName.Equals(functionName))
                {
                    DebugLogWarning("GL.Inst.InstallButtonMsg(" + functionName + "): Button message is already installed on " + owner.name);
                    return;
                }
            }
        }
        else
        {
            uiButton = owner.AddComponent<UIButton>();
        }

        EventDelegate btnDelegate = new EventDelegate(mono, functionName);
        EventDelegate.Add(uiButton.onClick, btnDelegate);
    }

    // U3d UICompoents의 버튼 이벤트 설정 함수
    // EventDelegate : target이 MonoBehaviour를 상속받은 곳에 존재해야 함.
    public void InstallButtonEventWithTarget(GameObject owner, MonoBehaviour mono, string functionName)
    {
        UIButton uiButton = owner.GetComponent<UIButton>();
        if (uiButton != null)
        {
            List<EventDelegate> l = uiButton.onClick;
            foreach (EventDelegate e in l)
            {
                if (e.methodName.Equals(functionName))
                {
                    DebugLogWarning("GL.Inst.InstallButtonMsg(" + functionName + "): Button message is already installed on " + owner.name);
                    return;
                }
            }
        }
        else
        {
            uiButton = owner.AddComponent<UIButton>();
        }

        EventDelegate btnDelegate = new EventDelegate(mono, functionName);
        // The owner GameObject is stored as the first parameter value, so the handler receives the
        // clicked object.
        EventDelegate.Parameter btnParameterGO = new EventDelegate.Parameter();
        btnParameterGO.value = owner;
        btnParameterGO.expectedType = typeof(GameObject);

        btnDelegate.parameters[0] = btnParameterGO;

        EventDelegate.Add(uiButton.onClick, btnDelegate);
    }

    /// <summary>
    /// Removes every onClick delegate whose method name matches, on any target; target is not part
    /// of the match.
    /// </summary>
    public void UninstallButtonEvent(GameObject owner, GameObject target, string functionName)
    {
        UIButton uiButton = owner.GetComponent<UIButton>();

        if (uiButton != null)
        {
            List<EventDelegate> l = uiButton.onClick;
            List<EventDelegate> targetDelegates = new List<EventDelegate>();
            foreach (EventDelegate e in l)
            {
                if (e.methodName.Equals(functionName))
                {
                    targetDelegates.Add(e);
                }
            }

            // Matches are gathered first because removing from l inside the first foreach would
            // break the enumeration.
            foreach (EventDelegate e in targetDelegates)
            {
                l.Remove(e);
            }
        }
    }

    public void InstallButtonMsg(GameObject owner, GameObject target, string functionName)
    {
        // The three-argument form goes through the UIButton onClick path, not a UIButtonMessage
        // component; only the overload with a trigger adds UIButtonMessage.
        InstallButtonEvent(owner, target, functionName);
    }

    public void InstallButtonMsg(GameObject owner, GameObject target, string functionName, UIButtonMessage.Trigger trigger)
    {
        UIButtonMessage[] buttonMessages = owner.GetComponents<UIButtonMessage>();

        foreach (UIButtonMessage buttonMessage in buttonMessages)
        {
            // A UIButtonMessage counts as a duplicate only if target, trigger and function name
            // all match, so the same function can be installed for different triggers.
            if (buttonMessage.gameObject == owner && buttonMessage.target == target && buttonMessage.trigger == trigger && buttonMessage.functionName.Equals(functionName))
            {
                DebugLogWarning("GL.Inst.InstallButtonMsg(" + functionName + "): Button message is already installed on " + owner.name);
                return;
            }
        }

        UIButtonMessage buttonMsg = owner.AddComponent<UIButtonMessage>();
        buttonMsg.target = target;
        buttonMsg.trigger = trigger;
        buttonMsg.functionName = functionName;
    }

    public void InstallButtonEvent(GameObject owner, GameObject target, string functionName)
    {
        UIButton uiButton = owner.GetComponent<UIButton>();
        if (uiButton != null)
        {
            List<EventDelegate> l = uiButton.onClick;
            foreach (EventDelegate e in l)
            {
                if (e.methodName.Equals(functionName))
                {
                    DebugLogWarning("GL.Inst.InstallButtonMsg(" + functionName + "): Button message is already installed on " + owner.name);
                    return;
                }
            }
        }
        else
        {
            uiButton = owner.AddComponent<UIButton>();
        }

        // The delegate binds to the first MonoBehaviour that GetComponent returns on target, so
        // functionName must exist on that component.
        MonoBehaviour mono = target.GetComponent<MonoBehaviour>();

        EventDelegate btnDelegate = new EventDelegate(mono, functionName);
        EventDelegate.Add(uiButton.onClick, btnDelegate);
    }

    public void InstallButtonEventWithTarget(GameObject owner, GameObject target, string functionName)
    {
        UIButton uiButton = owner.GetComponent<UIButton>();
        if (uiButton != null)
        {
            List<EventDelegate> l = uiButton.onClick;
            foreach (EventDelegate e in l)
            {
                if (e.methodName.Equals(functionName))
                {
                    DebugLogWarning("GL.Inst.InstallButtonMsg(" + functionName + "): Button message is already installed on " + owner.name);
                    return;
                }
            }
        }
        else
        {
            uiButton = owner.AddComponent<UIButton>();
        }

        // Same binding as InstallButtonEvent with a GameObject target, plus owner passed as the
        // first parameter value.
        MonoBehaviour mono = target.GetComponent<MonoBehaviour>();

        EventDelegate btnDelegate = new EventDelegate(mono, functionName);
        EventDelegate.Parameter btnParameterGO = new EventDelegate.Parameter();
        btnParameterGO.value = owner;
        btnParameterGO.expectedType = typeof(GameObject);

        btnDelegate.parameters[0] = btnParameterGO;

        EventDelegate.Add(uiButton.onClick, btnDelegate);
    }

    /// <summary>
    /// Delegates to UninstallButtonEvent, so it removes onClick delegates by name and leaves
    /// UIButtonMessage components in place; the overload with a trigger removes those.
    /// </summary>
    public void UninstallButtonMsg(GameObject owner, GameObject target, string functionName)
    {
        UninstallButtonEvent(owner, target, functionName);
    }

    // UIButtonMessage 컴포넌트를 삭제하는 방법이 UIButtonMessage 컴포넌트의 역할이 끝난 이후(Exit 버튼이 Click 단계까지 도달했을 경우)에
    // 호출되므로 Exit 버튼에 대한 Event 발생 지속 생성 버그가 발생된다.
    // 임시 해결을 DestorImmediate 함수를 호출하여 삭제된 컴포넌트에 의해 반응하지 않도록 처리한다.(이 함수는 editor mode에서 사용하지 않길 바란다고 한다.)
    public void UninstallButtonMsg(GameObject owner, GameObject target, string functionName, UIButtonMessage.Trigger trigger)
    {
        UIButtonMessage[] buttonMessages = owner.GetComponents<UIButtonMessage>();

        foreach (UIButtonMessage buttonMessage in buttonMessages)
        {
            if (buttonMessage.gameObject == owner && buttonMessage.target == target && buttonMessage.trigger == trigger && buttonMessage.functionName.Equals(functionName))
            {
                UnityEngine.Object.DestroyImmediate(buttonMessage);
            }
        }
    }

    public void InstallInputMsg(GameObject owner, GameObject target, string functionName)
    {
        InstallInputMsg(owner, target, functionName, PopupCommonInputMessage.Trigger.OnInput);
    }

    public void InstallInputMsg(GameObject owner, GameObject target, string functionName, PopupCommonInputMessage.Trigger trigger)
    {
        PopupCommonInputMessage[] inputMessages = owner.GetComponents<PopupCommonInputMessage>();

        foreach (PopupCommonInputMessage inputMessage in inputMessages)
        {
            // The duplicate check mirrors InstallButtonMsg: owner, target, trigger and function
            // name must all match. The shorter overload uses the OnInput trigger.
            if (inputMessage.gameObject == owner && inputMessage.m_Target == target && inputMessage.m_Trigger == trigger && inputMessage.m_FunctionName.Equals(functionName))
            {
                DebugLogWarning("GL.Inst.InstallInputMsg(" + functionName + "): Input message is already installed on " + owner.name);
                return;
            }
        }

        PopupCommonInputMessage inputMessage2 = owner.AddComponent<PopupCommonInputMessage>();
        inputMessage2.m_Target = target;
        inputMessage2.m_Trigger = trigger;
        inputMessage2.m_FunctionName = functionName;
    }

    public List<EventDelegate> GetEventDelegateList(MonoBehaviour target, string methodName)
    {
        return GetEventDelegateList(target, new string[] { methodName });
    }

    /// <summary>
    /// Builds one delegate per name, in the given order; an empty array yields an empty list.
    /// </summary>
    public List<EventDelegate> GetEventDelegateList(MonoBehaviour target, string[] methodNames)
    {
        List<EventDelegate> list = new List<EventDelegate>();

        foreach (string methodName in methodNames)
        {
            list.Add(GetEventDelegate(target, methodName));
        }

        return list;
    }

    // ATTENTION!! : 다른 곳에서 Popup 및 Scene의 이전 구조로 동적 생성된 UI 객체에 대해서만 사용 중
    public EventDelegate GetEventDelegate(MonoBehaviour target, string methodName)
    {
        // Set binds target and method name; the delegate is not attached to any event here.
        EventDelegate @delegate = new EventDelegate();
        @delegate.Set(target, methodName);

        return @delegate;
    }

    // 하나의 오브젝트 데이터 완료에 따른 처리 설정
    public void CompleteAction(GLEnum.CompleteType completeType, string name)
    {
        // Only Building, Research and ArmUnitDrill produce a message, formatted with name; other
        // completion types do nothing.
        switch (completeType)
        {
            case GLEnum.CompleteType.Building:
                // 건설 완료

                ShowInstantMessage(GLEnum.MessageStringType.BuildingComplete, name);
                break;
            case GLEnum.CompleteType.Research:
                // 연구 완료
                ShowInstantMessage(GLEnum.MessageStringType.ResearchComplete, name);
                break;
            case GLEnum.CompleteType.ArmUnitDrill:
                // 훈련 완료
                ShowInstantMessage(GLEnum.MessageStringType.ArmUnitDrillComplete, name);
                break;
        }
    }

    // 하나의 리스트 오브젝트 리소스 완료에 따른 삭제 및 폼 조정 처리
    public void DestroyListItemObject(GameObject listItemObj)
    {
        // The first direct child carrying a BoxCollider defines the row height, scale.y times the
        // collider height; deeper descendants are not searched.
        BoxCollider target = null;
        foreach (Transform child in listItemObj.transform)
        {
            target = child.GetComponent<BoxCollider>();
            if (target != null) break;
        }

        if (target == null)
        {
            DebugLogWarning("GL.Inst.DestroyListItemObject(): There is no box collider.");
            return;
        }

        float moveHeight = target.transform.localScale.y * target.size.y;

        Vector3 pos = listItemObj.transform.localPosition;
        Vector3 cPos = Vector3.zero;
        foreach (Transform child in listItemObj.transform.parent)
        {
            // Every sibling lower than the removed item (smaller local y) moves up by that height.
            // With rows at y 0, -100 and -200 and height 100, removing the row at -100 moves the
            // one at -200 to -100. The item itself is skipped, since its y is not below its own.
            if (child.localPosition.y < pos.y)
            {
                cPos = child.localPosition;
                cPos.y += moveHeight;
                child.localPosition = cPos;
            }
        }

        // 폼 조정 후 해당 Item 객체 삭제
        UnityEngine.Object.Destroy(listItemObj);
    }

    /// <summary>
    /// Both lookups go to the string manager created by InitLang, so InitLang must have run first.
    /// </summary>
    public string GetMessageString(GLEnum.MessageStringType _message)
    {
        return m_LocalStringMgr.GetMessageString(_message);
    }

    public string GetMessageString(GLEnum.ButtonStringType _message)
    {
        return m_LocalStringMgr.GetButtonString(_message);
    }

    public void ShowLoadingPopup()
    {
        ShowLoadingPopup(string.Empty);
    }

    /// <summary>
    /// The no-argument form uses a delay of 0.
    /// </summary>
    public void ShowQLoadingPopup()
    {
        ShowQLoadingPopup(0);
    }

    //확장 해당 시간만큼 지연된 이후 팝업을 보여줄 예정..
    public void ShowQLoadingPopup(float delay)
    {
        // Created only when none is open. The delay is set on creation, so calls made while it is
        // showing ignore the new delay.
        if (m_QLoadingPopup == null)
        {
            m_QLoadingPopup = m_PopupMgr.ShowPopup<QLoadingPopup>();
            m_QLoadingPopup.DelayTime = delay;
        }
    }

    public void ShowLoadingPopup(GLEnum.MessageStringType message)
    {
        ShowLoadingPopup(m_LocalStringMgr.GetMessageString(message));
    }

    public void ShowLoadingPopup(string message)
    {
        if (m_LoadingPopup == null)
        {
            m_LoadingPopup = m_PopupMgr.ShowPopup<LoadingPopup>();
        }
        // An open loading popup is reused and only its text replaced, so repeated calls never
        // stack loading popups.
        m_LoadingPopup.Message = message;
    }

    // dbg_log
    public void SetLoadingPopupText(string message)
    {
        // Unlike ShowLoadingPopup, this never opens a popup; it only updates one that is already
        // open.
        if (m_LoadingPopup != null)
        {
            m_LoadingPopup.Message = message;
        }
    }

    /// <summary>
    /// Closes both the loading and the quick loading popup and clears the references so the next
    /// Show call creates a new one; a popup that is not open is skipped.
    /// </summary>
    public void HideLoadingPopup()
    {
        if (m_LoadingPopup != null)
        {
            m_LoadingPopup.ClosePopup();
            m_LoadingPopup = null;
        }

        if (m_QLoadingPopup != null)
        {
            m_QLoadingPopup.ClosePopup();
            m_QLoadingPopup = null;
        }
    }

    /// <summary>
    /// Same steps as HideLoadingPopup: both popups are closed, not only the quick one.
    /// </summary>
    public void HideQLoadingPopup()
    {
        if (m_LoadingPopup != null)
        {
            m_LoadingPopup.ClosePopup();
            m_LoadingPopup = null;
        }

        if (m_QLoadingPopup != null)
        {
            m_QLoadingPopup.ClosePopup();
            m_QLoadingPopup = null;
        }
    }

    /// <summary>
    /// The localized warning text is a format string whose {0} receives subTitle.
    /// </summary>
    public void ShowOverOneMonthConfirmPopup(string subTitle, Action<bool> callBack)
    {
        string strMessage = string.Format(m_LocalStringMgr.GetMessageString(GLEnum.MessageStringType.OverOneMonthWarningMesaage),
                                            subTitle);

        ShowConfirmPopup(m_LocalStringMgr.GetMessageString(GLEnum.MessageStringType.OverOneMonthWarningTitle), strMessage, callBack);
    }

    public void ShowConfirmPopup(GLEnum.MessageStringType title, GLEnum.MessageStringType message, Action<bool> callBack)
    {
        ShowConfirmPopup(m_LocalStringMgr.GetMessageString(title), m_LocalStringMgr.GetMessageString(message), callBack);
    }

    public void ShowConfirmPopup(GLEnum.MessageStringType title, string message, Action<bool> callBack)
    {
        ShowConfirmPopup(m_LocalStringMgr.GetMessageString(title), message, callBack);
    }

    public void ShowConfirmPopup(string title, string message, Action<bool> callBack)
    {
        ShowAlertPopup(AlertPopup.AlertType.Confirm, title, message, callBack);
    }

    public void ShowAlertPopup(GLEnum.MessageStringType title, GLEnum.MessageStringType message)
    {
        ShowAlertPopup(m_LocalStringMgr.GetMessageString(title), m_LocalStringMgr.GetMessageString(message), null);
    }

    public void ShowAlertPopup(GLEnum.MessageStringType title, GLEnum.MessageStringType message, Action<bool> callBack)
    {
        ShowAlertPopup(m_LocalStringMgr.GetMessageString(title), m_LocalStringMgr.GetMessageString(message), callBack);
    }

    public void ShowAlertPopup(GLEnum.MessageStringType title, string message)
    {
        ShowAlertPopup(m_LocalStringMgr.GetMessageString(title), message, null);
    }

    public void ShowAlertPopup(GLEnum.MessageStringType title, string message, Action<bool> callBack)
    {
        ShowAlertPopup(m_LocalStringMgr.GetMessageString(title), message, callBack);
    }

    public void ShowAlertPopup(string title, string message)
    {
        ShowAlertPopup(title, message, null);
    }

    public void ShowAlertPopup(string title, string message, Action<bool> callBack)
    {
        ShowAlertPopup(AlertPopup.AlertType.Alert, title, message, callBack);
    }

    /// <summary>
    /// Every alert and confirm overload ends here. Each call opens a new AlertPopup, so alerts can
    /// stack; isBGClick defaults to true, and the overloads without a callback pass null.
    /// </summary>
    public void ShowAlertPopup(AlertPopup.AlertType type, string title, string message, Action<bool> callBack, bool isBGClick=true)
    {
        AlertPopup alertPopup = m_PopupMgr.ShowPopup<AlertPopup>();
        alertPopup.PopupType = type;
        alertPopup.Title = title;
        alertPopup.Message = message;
        alertPopup.AlertPopupCallBack = callBack;
        alertPopup.isBGClick = isBGClick;
    }

    // 자원 대체 팝업 사용
    public void ShowLackElementPopup()
    {
        // Plain alert with no callback.
        Inst.ShowAlertPopup(GLEnum.MessageStringType.LackElementTitle, GLEnum.MessageStringType.LackElementMessagse);
    }

    public void ShowImmediateTaskConfirmPopup(long remainingSeconds, Action<bool> callBack)
    {
        ShowImmediateTaskConfirmPopup(GLEnum.MessageStringType.ImmediateTaskConfirmTitle, GLEnum.MessageStringType.ImmediateTastConfirmMessage,
                    remainingSeconds, callBack);
    }

    public void ShowImmediateTaskConfirmPopup(GLEnum.MessageStringType confirmTitle, GLEnum.MessageStringType confirmMessage,
                                                long remainingSeconds, Action<bool> callBack)
    {
        string confirmTitleMessage = m_LocalStringMgr.GetMessageString(confirmTitle);
        string confirmFormatMessage = m_LocalStringMgr.GetMessageString(confirmMessage);
        // The message format receives the diamond count that UserInfoData computes for
        // remainingSeconds.
        string confirmMessageCount = string.Format(confirmFormatMessage, DM.Inst.UserInfoData.GetRequiredDiaCount(remainingSeconds));

        ShowConfirmPopup(confirmTitleMessage, confirmMessageCount, callBack);
    }

    // 할인 다이아몬드 적용
    public void ShowImmediateTaskConfirmPopup(long remainingSeconds, long discountDia, Action<bool> callBack)
    {
        ShowImmediateTaskConfirmPopup(GLEnum.MessageStringType.ImmediateTaskConfirmTitle, GLEnum.MessageStringType.ImmediateTastConfirmMessage,
                    remainingSeconds, discountDia, callBack);
    }

    // 할인 다이아몬드 적용
    public void ShowImmediateTaskConfirmPopup(GLEnum.MessageStringType confirmTitle, GLEnum.MessageStringType confirmMessage,
                                                    long remainingSeconds, long discountDia, Action<bool> callBack)
    {
        string confirmTitleMessage = m_LocalStringMgr.GetMessageString(confirmTitle);
        string confirmFormatMessage = m_LocalStringMgr.GetMessageString(confirmMessage);
        // Same as above, but discountDia is subtracted from that count before formatting.
        string confirmMessageCount = string.Format(confirmFormatMessage, DM.Inst.UserInfoData.GetRequiredDiaCount(remainingSeconds) - discountDia);

        ShowConfirmPopup(confirmTitleMessage, confirmMessageCount, callBack);
    }

    public void ShowNoResCodeAlertPopup()
    {
        ShowAlertPopup(GLEnum.MessageStringType.CantFoundResCodeTitle, GLEnum.MessageStringType.CantFoundResCodeMessage);
    }

    public void ShowNoResCodeAlertPopup(Action<bool> callBack)
    {
        ShowAlertPopup(GLEnum.MessageStringType.CantFoundResCodeTitle, GLEnum.MessageStringType.CantFoundResCodeMessage, callBack);
    }

    /// <summary>
    /// Title and message are fixed Korean strings rather than lookups in the string manager.
    /// </summary>
    public void ShowUnderConstPopup(string keyword)
    {
        ShowAlertPopup("개발 중", string.Format("[{0}] 기능 개발 중입니다.", keyword), null);
    }

    // PNG 이미지 바로 띄우기 추가
    public void ShowBannerPopup(GLEnum.MessageStringType title, GLEnum.MessageStringType message, string bannerImageName)
    {
        ShowBannerPopup(m_LocalStringMgr.GetMessageString(title), m_LocalStringMgr.GetMessageString(message), bannerImageName, null);
    }

    /// <summary>
    /// Banner popups set BannerImageName and leave isBGClick at the popup's own default, unlike
    /// ShowAlertPopup.
    /// </summary>
    public void ShowBannerPopup(string title, string message, string bannerImageName, Action<bool> callBack)
    {
        AlertPopup alertPopup = m_PopupMgr.ShowPopup<AlertPopup>();
        alertPopup.PopupType = AlertPopup.AlertType.Banner;
        alertPopup.Title = title;
        alertPopup.Message = message;
        alertPopup.BannerImageName = bannerImageName;
        alertPopup.AlertPopupCallBack = callBack;
    }

    public void ShowInstantMessage(GLEnum.MessageStringType message)
    {
        ShowInstantMessage(message, 0.0f);
    }

    public void ShowInstantMessage(GLEnum.MessageStringType message, float duration)
    {
        ShowInstantMessage(m_LocalStringMgr.GetMessageString(message), duration, 0.0f);
    }

    public void ShowInstantMessage(GLEnum.MessageStringType message, float duration, float delay)
    {
        ShowInstantMessage(m_LocalStringMgr.GetMessageString(message), duration, delay);
    }

    public void ShowInstantMessage(string message)
    {
        ShowInstantMessage(message, 0.0f);
    }

    public void ShowInstantMessage(string message, float duration)
    {
        ShowInstantMessage(message, duration, 0.0f);
    }

    public void ShowInstantMessage(string message, float duration, float delay)
    {
        // Every instant-message overload ends here. Message and duration go to the effect manager
        // in one object array, with delay passed separately; overloads without a duration pass 0.
        m_EffectMgr.ShowEffect(null, GLEnum.EffectType.InstantMessageEffect, new object[] { message, duration }, delay);
    }

    /// <summary>
    /// code is not used. The loading popup is hidden first, then the text is shown for 3 seconds.
    /// </summary>
    public void ShowNIAPCommonErrorMessage(int code, string message)
    {
        // 로딩창이 떠있을 경우 숨기기
        HideLoadingPopup();

        ShowInstantMessage(message, 3.0f); // NIAP에서 넘겨줌.
    }

    /// <summary>
    /// The localized message is a format string; strData fills {0}.
    /// </summary>
    public void ShowInstantMessage(GLEnum.MessageStringType message, string strData)
    {
        ShowInstantMessage(string.Format(m_LocalStringMgr.GetMessageString(message), strData), 0.0f);
    }

    public void ShowDiaConsumeEffect(Vector3 fromPos, int diaCount)
    {
        ShowDiaConsumeEffect(fromPos, diaCount, 0.5f);
    }

    public void ShowDiaConsumeEffect(Vector3 fromPos, int diaCount, float duration)
    {
        CommonRewardBase rewardBase = new CommonRewardBase();
        rewardBase.RewardType = GLEnum.QuestRewardType.Diamond;
        // The count is negated before going to the shared reward effect, which rises 70 units from
        // fromPos at scale 0.6 over 0.5 seconds by default.
        rewardBase.RewardCount = -diaCount;

        Vector3 toPos = new Vector3(fromPos.x, fromPos.y + 70, fromPos.z);
        Vector3 scale = new Vector3(0.6f, 0.6f, 0.6f);

        object[] datas = new object[] { rewardBase, fromPos, toPos, scale, scale, duration };

        m_EffectMgr.ShowEffect(null, GLEnum.EffectType.CommonRewardEffect, datas);
    }

    public void ShowRewardEffect(Vector3 fromPos, GLEnum.QuestRewardType rewardType, long rewardCount)
    {
        ShowRewardEffect(fromPos, rewardType, rewardCount, 0.7f, 1);
    }

    /// <summary>
    /// The array order is reward, start, end, start scale, end scale, duration, the same order
    /// ShowDiaConsumeEffect uses. Defaults: 100 units up, 0.7 seconds, scale 1.
    /// </summary>
    public void ShowRewardEffect(Vector3 fromPos, GLEnum.QuestRewardType rewardType, long rewardCount, float duration, float scaleValue)
    {
        CommonRewardBase rewardBase = new CommonRewardBase();
        rewardBase.RewardType = rewardType;
        rewardBase.RewardCount = rewardCount;

        Vector3 toPos = new Vector3(fromPos.x, fromPos.y + 100, fromPos.z);
        Vector3 scale = new Vector3(scaleValue, scaleValue, scaleValue);

        object[] datas = new object[] { rewardBase, fromPos, toPos, scale, scale, duration };

        m_EffectMgr.ShowEffect(null, GLEnum.EffectType.CommonRewardEffect, datas);
    }

    /// <summary>
    /// Only the action type selects the sound; sexType does not change it. Types other than Attack
    /// and Exploration play the normal action sound.
    /// </summary>
    public void PlayKingdomActionSound(GLEnum.KingdomActionType actionType, GLEnum.UnitSexType sexType)
    {
        switch (actionType)
        {
            case GLEnum.KingdomActionType.Attack:
                m_SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_Action_Attack);
                break;
            case GLEnum.KingdomActionType.Exploration:
                m_SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_Action_Exploration);
                break;
            default:
                m_SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_Action_Normal);
                break;
        }
    }

    /// <summary>
    /// Chain: SetCurrentTerritory, then on success TerritoryInfo, then on success the territory
    /// scene is launched.
    /// </summary>
    public void RequestSetCurrentTerritory(long territoryID)
    {
        ShowLoadingPopup();


        // The loading popup stays up until the chained callbacks finish; on a failed ResCode it is
        // hidden when the error alert is confirmed.
        m_HttpNetworkMgr.SetCurrentTerritory(territoryID, DefaultSetCurrentTerritoryCallBack);
    }

    /// <summary>
    /// Same chain minus the first request: on success the loading popup is hidden and the territory
    /// scene launched.
    /// </summary>
    public void RequestTerritoryInfo()
    {
        ShowLoadingPopup();

        m_HttpNetworkMgr.TerritoryInfo(DefaultTerritoryInfoCallBack);

    }

    // 영지 정보 갱신 API 호출 ( Report 처리 )
    public void RequestTerritoryInfoForReport()
    {
        // On success an alert is shown, and once it is dismissed with either answer the current
        // scene type is launched again.
        ShowLoadingPopup();

        m_HttpNetworkMgr.TerritoryInfo(TerritoryInfoForReportCallBack);
    }

    /// <summary>
    /// On failure, CheckNTCommonCBData shows the error alert with DefaultNTFailErrorCallBack mapped
    /// to NT_FailError; other error codes get the defaults in ShowNTErrorAlertPopup.
    /// </summary>
    public void DefaultSetCurrentTerritoryCallBack(CommonCBData cbData)
    {
        if (CheckNTCommonCBData(cbData, DefaultNTFailErrorCallBack))
        {
            m_HttpNetworkMgr.TerritoryInfo(DefaultTerritoryInfoCallBack);
        }
    }

    public void DefaultTerritoryInfoCallBack(CommonCBData cbData)
    {
        if (CheckNTCommonCBData(cbData, DefaultNTFailErrorCallBack))
        {
            HideLoadingPopup();
            m_SceneMgr.CurrScene.LaunchNextScene(GLEnum.SceneType.TerritoryScene);
        }
    }

    public void TerritoryInfoForReportCallBack(CommonCBData cbData)
    {
        if (CheckNTCommonCBData(cbData, DefaultNTFailErrorCallBack))
        {
            HideLoadingPopup();


            Inst.ShowAlertPopup(GLEnum.MessageStringType.ReportTitle, GLEnum.MessageStringType.ReportMessage,
                delegate (bool isOK)
                {
                    SceneMgr.CurrScene.LaunchNextScene(SceneMgr.CurrSceneType);
                });
        }
    }

    public bool CheckNTCommonCBData(CommonCBData cbData)
    {
        // Only ResCode 0 counts as success. The overloads that take a fail callback or a callback
        // dictionary also show the network error popup with them on failure.
        if (cbData.ResCode == CommonCBData.SUCCESS)
        {
            return true;
        }

        return false;
    }

    public bool CheckNTCommonCBData(CommonCBData cbData, Action<bool> failCallBack)
    {
        if (cbData.ResCode == CommonCBData.SUCCESS)
        {
            return true;
        }

        ShowNTErrorAlertPopup(cbData, failCallBack);
        return false;
    }

    public bool CheckNTCommonCBData(CommonCBData cbData, Dictionary<int, Action<bool>> callBackDict)
    {
        if (cbData.ResCode == CommonCBData.SUCCESS)
        {
            return true;
        }

        ShowNTErrorAlertPopup(cbData, callBackDict);
        return false;
    }

    /// <summary>
    /// An empty dictionary means every code takes the default handling.
    /// </summary>
    public void ShowNTErrorAlertPopup(CommonCBData cbData)
    {
        ShowNTErrorAlertPopup(cbData, new Dictionary<int, Action<bool>>());
    }

    public void ShowNTErrorAlertPopup(CommonCBData cbData, Action<bool> failCallBack)
    {
        Dictionary<int, Action<bool>> callBackDict = new Dictionary<int, Action<bool>>();
        // failCallBack is registered only under NT_FailError, and any other code still goes
        // through the default switch. With this overload, a time-out error still gets the
        // 10-second auto-close and the return to the logo scene.
        callBackDict.Add((int)CommonCBCode.NT_FailError, failCallBack);

        ShowNTErrorAlertPopup(cbData, callBackDict);
    }

    public void ShowNTErrorAlertPopup(CommonCBData cbData, Dictionary<int, Action<bool>> callBackDict)
    {
        Action<bool> callBack = null;
        bool isAutoCloseMessage = false; // 10초 후 강제 로비이동

        // A callback supplied for the code wins and skips the switch, so auto-close stays off even
        // for time-out or version codes.
        if (callBackDict.TryGetValue(cbData.ResCode, out callBack) == false)
        {
            switch (cbData.ResCode)
            {
                // Default handling: time-out and client-version errors return to the logo scene
                // and confirm by themselves after 10 seconds. A market update error stores
                // cbData.MarketURL and has no callback, a ban quits the app, NT_AllBallAppear gets
                // no callback, and NT_FailError and unknown codes hide the loading popup.
                case (int)CommonCBCode.NT_TimeOutError:
                    callBack = DefaultSessionTimeoutCallBack;
                    isAutoCloseMessage = true;
                    break;
                case (int)CommonCBCode.NT_MarketUpdateError:
                    m_MarketURL = cbData.MarketURL;
                    break;
                case (int)CommonCBCode.NT_ClientVersionError:
                    callBack = DefaultCTVersionErrorCallBack;
                    isAutoCloseMessage = true;
                    break;
                case (int)CommonCBCode.NT_UserBanError:
                    callBack = DefaultBannedUserErrorCallBack;
                    break;
                case (int)CommonCBCode.NT_AllBallAppear:
                    break;
                case (int)CommonCBCode.NT_FailError:
                    callBack = DefaultNTFailErrorCallBack;
                    break;
                // These two codes return without a popup, so no callback runs.
                case (int)CommonCBCode.NT_UpdateCache:
                    return;
                case (int)CommonCBCode.NT_GuildNotClear:
                    return;
                default:
                    callBack = DefaultNTFailErrorCallBack;
                    break;
            }
        }

        // The alert always shows the localized error title and the server's ResMessage; a null
        // callback stays null.
        AlertPopup popup = m_PopupMgr.ShowPopup<AlertPopup>();
        popup.PopupType = AlertPopup.AlertType.Alert;
        popup.Title = this.LocalStringMgr.GetMessageString(GLEnum.MessageStringType.NTMSG_ErrorTitle);

        if (isAutoCloseMessage)
        {
            popup.AutoConfirmSeconds = 10.0f; // 10초 후 강제 로비이동
            popup.ConfirmType = AlertPopup.AutoConfirmType.OK;
        }

        popup.Message = cbData.ResMessage;
        popup.AlertPopupCallBack = callBack;
    }

    /// <summary>
    /// Time-out and version errors both send the player back to the logo scene, whatever the button
    /// value.
    /// </summary>
    public void DefaultSessionTimeoutCallBack(bool ok)
    {
        m_SceneMgr.CurrScene.LaunchNextScene(GLEnum.SceneType.LogoScene);
    }

    public void DefaultCTVersionErrorCallBack(bool ok)
    {
        m_SceneMgr.CurrScene.LaunchNextScene(GLEnum.SceneType.LogoScene);
    }

    /// <summary>
    /// Hides the loading popup, then quits the application.
    /// </summary>
    public void DefaultBannedUserErrorCallBack(bool ok)
    {
        HideLoadingPopup();
        Inst.ApplicationExit();
    }

    public void DefaultNTFailErrorCallBack(bool ok)
    {
        HideLoadingPopup();
    }

    // Parent 하위의 자식 객체를 모두 제거한다.
    public void DestroyChildren(Transform parent)
    {
        // Only active children are destroyed; inactive ones stay. Destroy is deferred to the end
        // of the frame, so this enumeration of the transform is not disturbed.
        foreach (Transform child in parent)
        {
            if (child.gameObject.activeSelf)
            {
                GameObject.Destroy(child.gameObject);
            }
        }
    }

    // 응용 프로그램을 종료한다.
    public void ApplicationExit()
    {
        Application.Quit();
    }

    // Hiring을 위한 UI
    public GameObject LoadCommonBuildingStateUI(GameObject parent)
    {
        // Each LoadCommon*UI helper only names a prefab path under Resources and hands it to
        // LoadCommonGameObject.
        return LoadCommonGameObject(parent, "Prefabs/Popup/Common/CommonBuildingStateUI");
    }

    public GameObject LoadCommonBuildingInfoUI(GameObject parent)
    {
        return LoadCommonGameObject(parent, "Prefabs/Popup/Common/CommonBuildingInfoUI");
    }

    public GameObject LoadCommonBuildingProfileUI(GameObject parent)
    {
        return LoadCommonGameObject(parent, "Prefabs/Popup/Common/CommonBuildingProfileUI");
    }

    public GameObject LoadCommonArmUnitProfileUI(GameObject parent)
    {
        return LoadCommonGameObject(parent, "Prefabs/Popup/Common/CommonArmUnitProfileUI");
    }

    public GameObject LoadCommonHeroProfileUI(GameObject parent)
    {
        return LoadCommonGameObject(parent, "Prefabs/Popup/Common/CommonHeroProfileUI");
    }

    public GameObject LoadCommonHeroWithUnitUI(GameObject parent)
    {
        return LoadCommonGameObject(parent, "Prefabs/Popup/Common/CommonHeroWithUnitUI");
    }

    public GameObject LoadCommonHeroCollectionUI(GameObject parent)
    {
        return LoadCommonGameObject(parent, "Prefabs/Popup/Common/CommonHeroCollectionUI");
    }

    public GameObject LoadCommonMiniHeroProfileUI(GameObject parent)
    {
        return LoadCommonGameObject(parent, "Prefabs/Popup/Common/CommonMiniHeroProfileUI");
    }

    public GameObject LoadCommonMini2HeroProfileUI(GameObject parent)
    {
        return LoadCommonGameObject(parent, "Prefabs/Popup/Common/CommonMini2HeroProfileUI");
    }

    public GameObject LoadCommonBuildingHeroProfileUI(GameObject parent)
    {
        return LoadCommonGameObject(parent, "Prefabs/Popup/Common/CommonBuildingHeroProfileUI");
    }

    public GameObject LoadCommonTechProfileUI(GameObject parent)
    {
        return LoadCommonGameObject(parent, "Prefabs/Popup/Common/CommonTechProfileUI");
    }

    public GameObject LoadCommonLandProfileUI(GameObject parent)
    {
        return LoadCommonGameObject(parent, "Prefabs/Popup/Common/CommonLandProfileUI");
    }

    public GameObject LoadCommonLandWithLoadProfileUI(GameObject parent)
    {
        return LoadCommonGameObject(parent, "Prefabs/Popup/Common/CommonLandWithLordProfileUI");
    }

    public GameObject LoadCommonQuestProfileUI(GameObject parent)
    {
        return LoadCommonGameObject(parent, "Prefabs/Popup/Common/CommonQuestProfileUI");
    }

    public GameObject LoadCommonShopItemProfileUI(GameObject parent)
    {
        return LoadCommonGameObject(parent, "Prefabs/Popup/Common/CommonShopItemProfileUI");
    }

    public GameObject LoadCommonBoardProfileUI(GameObject parent)
    {
        return LoadCommonGameObject(parent, "Prefabs/Popup/Common/CommonBoardProfileUI");
    }

    public GameObject LoadCommonIconTextUI(GameObject parent)
    {
        return LoadCommonGameObject(parent, "Prefabs/Popup/Common/CommonIconTextUI");
    }

    public GameObject LoadCommonDiplomacyUI(GameObject parent)
    {
        return LoadCommonGameObject(parent, "Prefabs/Popup/Common/CommonDiplomacyUI");
    }

    public GameObject LoadCommonTransparentUI(GameObject parent)
    {
        return LoadCommonGameObject(parent, "Prefabs/Popup/Common/CommonTransparentUI");
    }

    // ShopItem Prefabs
    public GameObject LoadShopItemUI(GameObject parent)
    {
        return LoadCommonGameObject(parent, "Prefabs/Popup/ItemUI/ShopItemUI");
    }

    // Guild Prefabs
    public GameObject LoadCommonGuildMarkUI(GameObject parent)
    {
        return LoadCommonGameObject(parent, "Prefabs/Popup/Common/CommonGuildMarkUI");
    }

    public GameObject LoadCommonGuildInfoUI(GameObject parent)
    {
        return LoadCommonGameObject(parent, "Prefabs/Popup/Common/CommonGuildInfoUI");
    }

    public GameObject LoadCommonGuildBuildingProfileUI(GameObject parent)
    {
        return LoadCommonGameObject(parent, "Prefabs/Popup/Common/CommonGuildBuildingProfileUI");
    }

    public GameObject LoadCommonEventProfileUI(GameObject parent)
    {
        return LoadCommonGameObject(parent, "Prefabs/Popup/Common/CommonEventItemProfileUI");
    }

    public GameObject LoadCommonItemSlotUI(GameObject parent)
    {
        return LoadCommonGameObject(parent, "Prefabs/Popup/Common/CommonItemSlotUI");
    }

    public GameObject LoadCommonItemUI(GameObject parent)
    {
        return LoadCommonGameObject(parent, "Prefabs/Popup/Common/CommonItemUI");
    }

    public GameObject LoadCommonRewardItemUI(GameObject parent)
    {
        return LoadCommonGameObject(parent, "Prefabs/Popup/Common/CommonRewardItemUI");
    }
    /// <summary>
    /// isShrine chooses between the shrine corps prefab and the regular one.
    /// </summary>
    public GameObject LoadCommonCorpsProfileUI(GameObject parent, bool isShrine)
    {
        if (isShrine)
            return LoadCommonGameObject(parent, "Prefabs/Popup/Common/CommonCorpsInShrineProfileUI");
        else
            return LoadCommonGameObject(parent, "Prefabs/Popup/Common/CommonCorpsProfileUI");
    }
    public GameObject LoadCommonCorpsHeroUI(GameObject parent)
    {
        return LoadCommonGameObject(parent, "Prefabs/Popup/Common/CommonCorpsHeroUI");
    }
    public GameObject LoadCommonCorpsSlotUI(GameObject parent)
    {
        return LoadCommonGameObject(parent, "Prefabs/Popup/Common/CommonCorpsSlotUI");
    }
    public GameObject LoadCommonUserSymbolUI(GameObject parent)
    {
        return LoadCommonGameObject(parent, "Prefabs/Popup/Common/CommonUserSymbolUI");
    }
    public GameObject LoadCommonSkillSlotUI(GameObject parent)
    {
        return LoadCommonGameObject(parent, "Prefabs/Popup/Common/CommonSkillSlotUI");
    }

    public GameObject LoadCommonGameObject(GameObject parent, string path)
    {
        // path must name a prefab inside a Resources folder.
        GameObject obj = UnityEngine.Object.Instantiate(Resources.Load(path)) as GameObject;
        // Assigning transform.parent keeps the world transform, so local position and scale are
        // reset afterwards to place the instance at the parent's origin at unit scale.
        obj.transform.parent = parent.transform;
        obj.transform.localPosition = Vector3.zero;
        obj.transform.localScale = Vector3.one;

        return obj;
    }

    public string LoadResourceTextAsset(string path)
    {
        TextAsset res = Resources.Load(path) as TextAsset;

        if (res == null)
        {
            return null;
        }

        // Bytes are decoded as UTF-8, and the StreamReader also honours a byte-order mark at the
        // start. A missing asset returns null rather than an empty string.
        using (TextReader reader = new StreamReader(new MemoryStream(res.bytes), Encoding.UTF8))
        {
            return reader.ReadToEnd();
        }
    }

    /// <summary>
    /// Raw bytes of the TextAsset, or null when the path holds no TextAsset.
    /// </summary>
    public byte[] LoadResourceBytesAsset(string path)
    {
        TextAsset res = Resources.Load(path) as TextAsset;

        if (res == null)
        {
            return null;            
        }

        return res.bytes;
    }

    // 리소스 매니저 사용 함수 수정으로 인한 AtlasNumber 계산 
    public int GetAtlasNumber(UIAtlas atlas)
    {
        if (atlas != null)
        {
            // 컴포넌트 오브젝트 이름으로 AtlasNumber를 정한다.
            string atlasName = atlas.name;

            // The last two characters of the atlas name are parsed as a number: "HeroAtlas03"
            // gives 3, while "Atlas" gives "as", which fails to parse and returns 0. Names of two
            // characters or fewer and a null atlas also return 0.
            if (!string.IsNullOrEmpty(atlasName) && atlasName.Length > 2)
            {
                int result = 0;
                string atlasLastTwo = atlasName.Substring(atlasName.Length - 2);
                int.TryParse(atlasLastTwo, out result);
                return result;
            }
        }

        return 0;
    }

    // new UIcomponent에서 사용하지 않도록 변경한 Script
    public UIAtlas LoadResMgrHeroProfileAtlas(string spriteName)
    {
        // The LoadResMgr*Atlas helpers ask the resource manager for an atlas GameObject by folder
        // and name and return its UIAtlas, or null when the object is missing.
        GameObject obj = GL.Inst.ResourceMgr.GetHeroProfileAtlas("Textures/Hero/Profile/", spriteName);

        return (obj == null) ? null : obj.GetComponent<UIAtlas>();
    }

    public UIAtlas LoadResMgrArmUnitProfileAtlas()
    {
        GameObject obj = GL.Inst.ResourceMgr.GetArmUnitProfileAtlas("Textures/ArmUnit/Profile/", "ArmUnitProfileAtlas");

        return (obj == null) ? null : obj.GetComponent<UIAtlas>();
    }

    public UIAtlas LoadResMgrTechProfileAtlas()
    {
        GameObject obj = GL.Inst.ResourceMgr.GetTechProfileAtlas("Textures/Technology/Profile/", "TechProfileAtlas");

        return (obj == null) ? null : obj.GetComponent<UIAtlas>();
    }

    public UIAtlas LoadResMgrShopItemProfileAtlas()
    {
        GameObject obj = GL.Inst.ResourceMgr.GetShopItemProfileAtlas("Textures/ShopItem/Profile/", "ShopItemProfileAtlas");

        return (obj == null) ? null : obj.GetComponent<UIAtlas>();
    }

    public UIAtlas LoadResMgrQuestNBoardProfileAtlas()
    {
        GameObject obj = GL.Inst.ResourceMgr.GetQuestNBoardProfileAtlas("Textures/QuestNBoard/Profile/", "QuestProfileAtlas");

        return (obj == null) ? null : obj.GetComponent<UIAtlas>();
    }

    public UIAtlas LoadResMgrGuildBuildingProfileAtlas()
    {
        GameObject obj = GL.Inst.ResourceMgr.GetGuildBuildingProfileAtlas("Textures/Guild/Building/", "GuildBuildingProfileAtlas");

        return (obj == null) ? null : obj.GetComponent<UIAtlas>();
    }

    public UIAtlas LoadResMgrEventProfileAtlas()
    {
        GameObject obj = GL.Inst.ResourceMgr.GetEventProfileAtlas("Textures/Event/Profile/", "EventProfileAtlas");

        return (obj == null) ? null : obj.GetComponent<UIAtlas>();
    }

    public UIAtlas LoadResMgrItemProfileAtlas()
    {
        GameObject obj = GL.Inst.ResourceMgr.GetItemProfileAtlas("Textures/Item/Profile/", "ItemProfileAtlas");

        return (obj == null) ? null : obj.GetComponent<UIAtlas>();
    }

    public UIAtlas LoadResMgrUserSymbolAtlas()
    {
        GameObject obj = GL.Inst.ResourceMgr.GetUserSymbolAtlas("Textures/UserSymbol/", "UserSymbolAtlas");

        return (obj == null) ? null : obj.GetComponent<UIAtlas>();
    }

    public UIAtlas LoadResMgrFeedbackProfileAtlas()
    {
        GameObject obj = GL.Inst.ResourceMgr.GetFeedbackProfileAtlas("Textures/Feedback/", "FeedbackProfileAtlas");

        return (obj == null) ? null : obj.GetComponent<UIAtlas>();
    }

    public Texture LoadResMgrHeroGradeGuideTexture(int grade)
    {
        // Grades share images in pairs: 1 and 2 use image 1, and 3 and 4 use image 3. Grades 5, 6
        // and 7 have their own image, and any other grade returns null.
        switch (grade)
        {
            case 1:
            case 2:
                return Resources.Load("Textures/Hero/GradeGuide/1") as Texture;
            case 3:
            case 4:
                return Resources.Load("Textures/Hero/GradeGuide/3") as Texture;
            case 5:
                return Resources.Load("Textures/Hero/GradeGuide/5") as Texture;
            case 6:
                return Resources.Load("Textures/Hero/GradeGuide/6") as Texture;
            case 7:
                return Resources.Load("Textures/Hero/GradeGuide/7") as Texture;
            default:
                return null;
        }
    }

    public Texture LoadMessageImageTexture(GLEnum.MessageImageType imageType)
    {
        // Non-battle outcomes share the MessageWinBG or MessageDrawBG background, each battle
        // result has its own, and territory report and daily reward share one. Types not listed
        // return null.
        switch (imageType)
        {
            case GLEnum.MessageImageType.Resource:
            case GLEnum.MessageImageType.ArmTake:
            case GLEnum.MessageImageType.Relaxation:
            case GLEnum.MessageImageType.Reputation:
            case GLEnum.MessageImageType.Trade:
            case GLEnum.MessageImageType.Convoy:
            case GLEnum.MessageImageType.Moving:
            case GLEnum.MessageImageType.SettlementSuccess:
            case GLEnum.MessageImageType.ScoutingSuccessPerfect:
            case GLEnum.MessageImageType.Dispatch:
            case GLEnum.MessageImageType.AllExplore:
                return Resources.Load("Textures/Popup/MessageWinBG") as Texture;
           case GLEnum.MessageImageType.ExplorerFail:
            case GLEnum.MessageImageType.ArmLost:
            case GLEnum.MessageImageType.SettlementFail:
            case GLEnum.MessageImageType.CrackDestroyed:
            case GLEnum.MessageImageType.ScoutingFail:
            case GLEnum.MessageImageType.ScoutingSuccessMore:
            case GLEnum.MessageImageType.ScoutingSuccessNormal:
            case GLEnum.MessageImageType.ScoutingSuccessGreat:
                return Resources.Load("Textures/Popup/MessageDrawBG") as Texture;
            case GLEnum.MessageImageType.BattleWin:
                return Resources.Load("Textures/Popup/MessageNewWinBG") as Texture;
            case GLEnum.MessageImageType.BattleLose:
                return Resources.Load("Textures/Popup/MessageNewLoseBG") as Texture;
            case GLEnum.MessageImageType.BattleDraw:
                return Resources.Load("Textures/Popup/MessageNewDrawBG") as Texture;
            case GLEnum.MessageImageType.BattleGreatWin:
                return Resources.Load("Textures/Popup/MessageGreatWinBG") as Texture;
            case GLEnum.MessageImageType.BattleTacticalWin:
                return Resources.Load("Textures/Popup/MessageTacticalWinBG") as Texture;
            case GLEnum.MessageImageType.BattleTacticalLose:
                return Resources.Load("Textures/Popup/MessageTacticalLoseBG") as Texture;
            case GLEnum.MessageImageType.BattleDisgracefulLose:
                return Resources.Load("Textures/Popup/MessageDisgracefulLoseBG") as Texture;
            case GLEnum.MessageImageType.ShrineExploreResult:
                return Resources.Load("Textures/Popup/MessageShrineExploreBG") as Texture;
            case GLEnum.MessageImageType.TerritoryReport:
            case GLEnum.MessageImageType.DailyReward:
                return Resources.Load("Textures/Popup/MessageReportBG") as Texture;
            default:
                return null;
        }
    }

    public Texture LoadStartBGTexture(int chapter)
    {
        Texture bgTex = null;

        switch (chapter)
        {
            case 1:
                bgTex = Resources.Load("Textures/StartIntro/Intro_BG01") as Texture;
                break;
            case 2:
                bgTex = Resources.Load("Textures/StartIntro/Intro_BG02") as Texture;
                break;
            case 3:
                bgTex = Resources.Load("Textures/StartIntro/Intro_BG03") as Texture;
                break;
            default:
                bgTex = Resources.Load("Textures/StartIntro/Intro_BG00") as Texture;
                break;
        }

        // Chapters other than 1 to 3 use Intro_BG00, and a chapter image that fails to load falls
        // back to it too.
        if (bgTex == null)
        {
            return Resources.Load("Textures/StartIntro/Intro_BG00") as Texture;
        }

        return bgTex;
    }

    public Texture LoadStartIntroBGTexture(string fileName)
    {
        return Resources.Load("Textures/StartIntro/" + fileName) as Texture;
    }

    public Texture LoadStartDecoTexture(int value)
    {
        // {0:00} pads to at least two digits: 3 loads Intro_Deco03, 12 loads Intro_Deco12 and 123
        // loads Intro_Deco123.
        return Resources.Load(string.Format("Textures/StartIntro/Intro_Deco{0:00}", value)) as Texture;
    }

    public Texture LoadStartIntroTexture()
    {
        // The language code's ToString is appended to the logo name; if no texture exists under
        // that name, the plain Intro_Logo is used.
        string textName = "Textures/StartIntro/" + "Intro_Logo" + "_" + DM.Inst.ConfigData.LanguageCode.ToString();
        Texture introTexture = Resources.Load(textName) as Texture;

        if (introTexture == null)
        {
            return Resources.Load("Textures/StartIntro/Intro_Logo") as Texture;
        }

        return introTexture;
    }

    public Texture LoadResMgrVNBGTexture(string name)
    {
        return GL.Inst.ResourceMgr.GetVNBGTexture("Textures/VisualNovel/BG/", name);
    }

    public Texture LoadResMgrVNEffectTexture(string name)
    {
        return GL.Inst.ResourceMgr.GetVNEffectTexture("Textures/VisualNovel/Effect/", name);
    }

    public Texture LoadResMgrVNMapTexture(string name)
    {
        return GL.Inst.ResourceMgr.GetVNMapTexture("Textures/VisualNovel/Map/", name);
    }

    /// <summary>
    /// folderName becomes a subfolder of the character path; LoadResMgrVNCharacterEffectTexture is
    /// this call with the folder "Effect".
    /// </summary>
    public Texture LoadResMgrVNCharacterTexture(string folderName, string name)
    {
        return GL.Inst.ResourceMgr.GetVNCharacterTexture("Textures/VisualNovel/Character/" + folderName + "/", name);
    }

    public Texture LoadResMgrVNCharacterEffectTexture(string name)
    {
        return LoadResMgrVNCharacterTexture("Effect", name);
    }

    public Texture LoadResMgrInGameBGTexture(string name)
    {
        return GL.Inst.ResourceMgr.GetInGameBGTexture("Textures/InGameBG/", name);
    }

    public UIAtlas LoadResMgrHeroSkillIconAtlas()
    {
        GameObject obj = GL.Inst.ResourceMgr.GetHeroSkillIconAtlas("Textures/Hero/SkillIcon/", "HeroSkillIconAtlas");

        return (obj == null) ? null : obj.GetComponent<UIAtlas>();
    }

    public UIAtlas LoadResMgrGuildMarkAtlas()
    {
        GameObject obj = GL.Inst.ResourceMgr.GetGuildMarkAtlas("Textures/Guild/Mark/", "GuildMarkAtlas");

        return (obj == null) ? null : obj.GetComponent<UIAtlas>();
    }

    /// <summary>
    /// The territory, kingdom and world backgrounds are fixed names loaded through
    /// LoadResMgrInGameBGTexture.
    /// </summary>
    public Texture LoadResMgrTerritoryBGTexture()
    {
        return LoadResMgrInGameBGTexture("Territory_BG");
    }

    public Texture LoadResMgrKingdomBGTexture()
    {
        return LoadResMgrInGameBGTexture("Kingdom_BG");
    }

    public Texture LoadResMgrWorldBGTexture()
    {
        return LoadResMgrInGameBGTexture("World_BG");
    }

    // Prefab Resorce의 Mixfont 로드 Script
    public void GetTitleFont()
    {
        // Loads the shared title font prefab and swaps its dynamic font by the saved language.
        // Either load failing ends the method with the font unchanged.
        GameObject titleUIFontObj = Resources.Load("Fonts/TitleUIFont") as GameObject;

        if (titleUIFontObj == null)
        {
            DebugLogWarning("Global::GetTitleFont titleUIFontObj is NULL!!!");
            return;
        }

        UIFont titleUIFont = titleUIFontObj.GetComponent<UIFont>();

        if (titleUIFont == null)
        {
            DebugLogWarning("Global::GetTitleFont titleUIFont is NULL!!!");
            return;
        }

        SystemLanguage languageCode = DM.Inst.ConfigData.SavedLanguageCode;

        // Chinese, Korean and every other language share one font file; only Japanese gets a
        // different one.
        switch (languageCode)
        {
            //Chinese
            case SystemLanguage.Chinese:
                titleUIFont.dynamicFont = Resources.Load("Fonts/CustomFonts/JejuHallasanBrirevan") as Font;
                break;
            //Japanese
            case SystemLanguage.Japanese:
                titleUIFont.dynamicFont = Resources.Load("Fonts/CustomFonts/AoyagireisyosimoBrirevan") as Font;
                break;
            //Korean
            case SystemLanguage.Korean:
            default:
                titleUIFont.dynamicFont = Resources.Load("Fonts/CustomFonts/JejuHallasanBrirevan") as Font;
                break;
        }
    }

    private void InitApplication()
    {
        // vSync off lets Application.targetFrameRate set the pace. The screen never sleeps, the
        // app runs full screen, and multi-touch is turned off so only one touch is reported.
        QualitySettings.vSyncCount = 0;
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        Screen.fullScreen = true;

        // API level 5(Android 2.0) Only can support 5 multi-touch
        Input.multiTouchEnabled = false;
        // iOS의 multi-touch는 별도 실행이 없어도 기본 사용 가능하다.
    }

    private void FindGameObjects()
    {
        // Must run before anything that reads m_UICamera or m_MgrScriptsObj.
        m_GameUIRootObj = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/UI/GameUIRoot")) as GameObject;

        // Only screens outside the supported aspect range get the background panel. Both of its
        // sprites are anchored to BGCamera with 50 units beyond each edge, so they extend past the
        // view on all sides.
        if (IsExceedRatio())
        {
            GameObject bgPanelObj = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/UI/BGPanel"), m_GameUIRootObj.transform) as GameObject;
            bgPanelObj.name = "BGPanel";

            GameObject bgCamera = m_GameUIRootObj.transform.Find("BGCamera").gameObject;
            GameObject bgSprite = bgPanelObj.transform.Find("BGSprite").gameObject;
            GameObject empty9_16BGSprite = bgPanelObj.transform.Find("EmptyBGSprite").gameObject;

            // Sprite Stretch
            m_bgSprite = bgSprite.GetComponent<UISprite>();
            UISprite empty9_16BGUISprite = empty9_16BGSprite.GetComponent<UISprite>();

            m_bgSprite.SetAnchor(bgCamera, -50, -50, 50, 50);
            m_bgSprite.ResetAndUpdateAnchors();

            empty9_16BGUISprite.SetAnchor(bgCamera, -50, -50, 50, 50);
            empty9_16BGUISprite.ResetAndUpdateAnchors();
        }

        m_UICameraObj = m_GameUIRootObj.transform.Find("UICamera").gameObject;
        m_UICamera = m_UICameraObj.GetComponent<Camera>();

        // Every manager component is added to this new holder, which is parented under the scene
        // object named GlobalScripts; that object must already be in the scene.
        m_MgrScriptsObj = new GameObject("ManagerScripts");
        m_MgrScriptsObj.transform.parent = GameObject.Find("GlobalScripts").transform;



    }

    private void PreInitManagers()
    {
        // DM is created first because GameLaunch, reached at the end of this method, reads its
        // config data.
        DM.Inst.Create();

        m_SoundMgr = m_MgrScriptsObj.AddComponent<SoundManager>();
        m_PopupMgr = m_MgrScriptsObj.AddComponent<PopupManager>();
        m_SceneMgr = m_MgrScriptsObj.AddComponent<SceneManager>();
        m_EffectMgr = m_MgrScriptsObj.AddComponent<EffectManager>();
        m_ResourceMgr = m_MgrScriptsObj.AddComponent<BundleResManager>();

        // Init runs in the order sound, popup, resource, scene, effect, and only after all five
        // components and their fields exist, so one manager's Init can reach another through the
        // GL getters.
        m_SoundMgr.Init();
        m_PopupMgr.Init();
        m_ResourceMgr.Init();
        m_SceneMgr.Init();
        m_EffectMgr.Init();

        // Launching the logo scene is the last step, once the first manager group is initialised.
        GameLaunch();
    }


    //언어별 세팅
    public void InitLang()
    {
        // Runs once: a second call returns before adding components, so the managers are never
        // duplicated. The string, local data, VN and login getters stay null until something calls
        // this.
        if (m_InitLang == true)
            return;

        m_InitLang = true;

        m_HttpNetworkMgr = m_MgrScriptsObj.AddComponent<HttpNetworkManager>();
        m_LocalStringMgr = m_MgrScriptsObj.AddComponent<LocalStringManager>();
        m_LocalDataManager = m_MgrScriptsObj.AddComponent<LocalDataManager>();
        m_VNManager = m_MgrScriptsObj.AddComponent<VNManager>();
        m_LoginManager = m_MgrScriptsObj.AddComponent<LoginManager>();

        // Init runs only after all five components are added, in this order.
        m_HttpNetworkMgr.Init();
        m_LocalStringMgr.Init();
        m_LocalDataManager.Init();
        m_VNManager.Init();
        m_LoginManager.Init();
    }

    public void InitManagers()
    {
        if (m_InitManager == true)
            return;

        m_InitManager = true;

        // ServerConfig is a plain object, not a component.
        m_ServerConfig = new ServerConfig();

        // The real ad manager is added on Android or iPhone when IsKakao is false and
        // IsAdMobSupport holds. IsKakao is constant false, and an OS string without an API- part
        // counts as level 16, so those cases also get the real manager; other platforms get the
        // dummy. Both are stored as IGoogleADManager.
        if (((Platform == RuntimePlatform.Android) || Platform == RuntimePlatform.IPhonePlayer) && !IsKakao && IsAdMobSupport)
            m_GoogleADManager = m_MgrScriptsObj.AddComponent<CommonGoogleADManager>();
        else
            m_GoogleADManager = m_MgrScriptsObj.AddComponent<DummyGoogleADManager>();

        m_TimeMgr = m_MgrScriptsObj.AddComponent<TimeManager>();
        m_DataRefreshMgr = m_MgrScriptsObj.AddComponent<DataRefreshManager>();
        m_ScreenEffectMgr = m_MgrScriptsObj.AddComponent<ScreenEffectScene>();
        m_RankManager = m_MgrScriptsObj.AddComponent<RankManager>();

        m_TimeMgr.Init();
        m_ScreenEffectMgr.Init();
        m_RankManager.Init();
        m_DataRefreshMgr.Init();

        // The ad manager is initialised last, after the time, screen-effect, rank and data-refresh
        // managers.
        InitAfterManagers();
    }

    public void InitAfterManagers()
    {
        m_GoogleADManager.Init();
    }

    // 닉네임 문자열 체크, 허용된 문자열만 체크해서 통과시킨다.
    public static bool InputStringValidate(string _inputText)
    {
        //공백만 있을 경우
        if (_inputText.Replace(" ", string.Empty).Length <= 0)
        {
            // Input made only of space characters fails. Only ' ' is removed for this check, and
            // _inputText must not be null.
            return false;
        }

        // Allowed: ASCII letters and digits, Hangul syllables, Hiragana, Katakana, CJK unified
        // ideographs, whitespace and Unicode punctuation. Symbols such as $ or + and emoji fail,
        // so "abc_01" passes (the underscore is punctuation) while "a+b" does not.
        string check = "^[a-zA-Z0-9\\p{IsHangulSyllables}\\p{IsHiragana}\\p{IsKatakana}\\p{IsCJKUnifiedIdeographs}\\s\\p{P}]+$";

        // The pattern is anchored with ^ and $ and uses +, so every character of the input must be
        // in the allowed set.
        Match match = Regex.Match(_inputText, check);
        return match.Success;
    }
}
