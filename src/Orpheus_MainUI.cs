/*
 * Drives the main map screen. It instantiates a separate content UI prefab that holds the
 * scrolling stage map and its camera, looks up each widget by hierarchy path, and fits the top
 * bar, bottom buttons and map bounds to the UI camera's screen size. Start calls FindGameObjects,
 * InitScripts, SetUI and StageGCenter in that order, because each later step reads references or
 * bounds that an earlier step sets. A chapter switch starts at the dropdown's ChapterChoice
 * callback, goes through ChapterChange and the cloud transition, and ends in C_ChapterChange,
 * which refreshes the header and stage icons and recenters the camera. The top and bottom buttons
 * are wired by method name through GL.Inst.InstallButtonMsg and lead to popups, server requests or
 * scene changes, most of them after hiding the top banner and closing the dropdown.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using FileLibrary;
using Utile.Enums;

public class Orpheus_MainUI : MonoBehaviour
{

    public Orpheus_MainScene m_Orpheus_MainScene;

    private LocalDataManager.StageInfo m_StageInfo;

    /// <summary>
    /// Filled from GetLastStageIndexArr: element 0 is the last cleared chapter index and element 1
    /// the last cleared stage index.
    /// </summary>
    private int[] m_LastInfoArr;
    public int m_LastChapterIndex { get; private set; }     //최종 클리어한 챕터 인덱스
    public int m_LastStageIndex { get; private set; }       //최종 클리어한 스테이지 인덱스


    public UserQuestData m_MainQuestData;
    /// <summary>
    /// Visual novel IDs passed to SetReplayVisualNovel when a replay log load succeeds; assigned in
    /// Start.
    /// </summary>
    public List<int> m_VisualNovelIDList;


    [SerializeField] private UISprite m_ADBGI;
    [SerializeField] private UISprite m_ADBlackBG;
    [SerializeField] private UISprite m_ADSprite;
    [SerializeField] private UIButton m_ADButton;
    [SerializeField] private GameObject m_TopMenuLeftObj;
    [SerializeField] private GameObject m_TopMenuRightObj;

    //상단 챕터상태 연출
    [SerializeField] private TweenScale m_ChapterStateTS;
    [SerializeField] private UISprite m_TopChapterIconSprite;
    [SerializeField] private TweenScale m_ChapterIconHideTS;
    [SerializeField] private TweenScale m_ChapterIconShowTS;
    [SerializeField] private UILabel m_TopChapterNumber;
    [SerializeField] private UILabel m_TopStarSum;

    [SerializeField] private UIButton m_ChapterButton;
    [SerializeField] private TweenPosition m_ChapterTwP;
    [SerializeField] private TweenAlpha m_ChapterTwA;
    [SerializeField] private GameObject m_ChapterDropDownObj;
    [SerializeField] private ChapterChoice[] m_ChapterChoiceArr;



    [SerializeField] private GameObject m_GoogleObj;
    [SerializeField] private UIButton m_ReportButton;
    [SerializeField] private UIButton m_LeaderboardButton;
    /// <summary>
    /// Visual novel ID sent with VisualNovelLogList by OnCreateVN and OnLoadVN, and used afterwards
    /// for the current or replay visual novel.
    /// </summary>
    public int id = 150;

    [SerializeField] private GameObject m_ContentUIObj;
    [SerializeField] private UIButton m_ContentBGBtn;
    [SerializeField] private Camera m_ContentCamera;
    [SerializeField] private CloudPlane m_CloudPlane;
    [SerializeField] private SpringPosition m_CamSP;
    private Transform m_SPLeftTr;
    private Transform m_SPRightTr;
    private bool leftTRCheck;

    [SerializeField] private UIPanel m_ContentPanel;
    [SerializeField] private UISprite m_ContentBGI;
    [SerializeField] private StageGroup m_StageGroup;
    /// <summary>
    /// Camera x limits in content space. SetUI recomputes both from the screen width, the
    /// background width and m_ContentScale, so inspector values do not survive Start.
    /// </summary>
    [SerializeField] private float m_ContentLeftMax;
    [SerializeField] private float m_ContentRightMax;
    /// <summary>
    /// X scale of the Content node, read in FindGameObjects; it converts stage icon positions and
    /// the background width into camera x positions.
    /// </summary>
    [SerializeField] private float m_ContentScale;



    [SerializeField] private GameObject m_ButtonGroupObj;
    [SerializeField] private UIButton m_Btn_StageScene_Open;
    [SerializeField] private UIButton m_Btn_VisualNovel_Popup_Open;
    [SerializeField] private UIButton m_Btn_Rank_Popup_Open;
    [SerializeField] private UIButton m_Btn_Option_Popup_Open;


    /// <summary>
    /// Sprite name chosen by C_ChapterChange and applied by ChapterIconHideEnd once the hide tween
    /// finishes, so it carries the new icon between the two tween stages.
    /// </summary>
    private string m_ChapterIconName = string.Empty;
    /// <summary>
    /// Index of the chapter currently shown on the map. It starts at the last cleared chapter, and
    /// ChapterChange compares against it to ignore repeated picks.
    /// </summary>
    private int m_ChangeIndex;
    private int startNumber;

    private Vector2 m_StartCamPos = Vector2.zero;
    private Vector2 m_TargetCamPos = Vector2.zero;

    void Start()
    {
        FindGameObjects();
        // StageIconSetting inside InitScripts receives m_Orpheus_MainScene as it stands when Start
        // runs, so SetMainScene or serialization has to supply it before then.
        InitScripts();
        SetUI();
        // StageGCenter needs the camera limits set by SetUI and the icon states built by
        // InitScripts, so it must come after both.
        StageGCenter();

        m_MainQuestData = DM.Inst.UserInfoData.GetMainQuestData();

        m_VisualNovelIDList = new List<int>() { 10, 20, 30 };
        Login();
        // Reports the total stars collected across all chapters through the login manager each
        // time Start runs.
        GL.Inst.LoginMgr.Report_Star(GL.Inst.LocalDataMgr.m_StageInfo.AllStarGetCount());

    }

    void OnDestroy()
    {
        // The content UI was instantiated as its own root object, not as a child of this one, so
        // it is destroyed here explicitly; otherwise it would stay in the scene after this UI is
        // gone.
        if (m_ContentUIObj != null)
        {
            Destroy(m_ContentUIObj);
            m_ContentUIObj = null;
        }
    }

    public void SetMainScene(Orpheus_MainScene _orpheus_MainScene)
    {
        m_Orpheus_MainScene = _orpheus_MainScene;
    }

    private void FindGameObjects()
    {


        string sceneString = "Orpheus_ContentUI";
        // Every lookup below uses a fixed hierarchy path inside the prefab or under this object.
        // Renaming or moving a node makes Find return null, and the following GetComponent then
        // throws.
        m_ContentUIObj = Instantiate(Resources.Load("Prefabs/Orpheus_MainScene/" + sceneString)) as GameObject;
        m_ContentBGBtn = m_ContentUIObj.transform.Find("ContentPanel/Content/ContentBGI").GetComponent<UIButton>();
        m_ContentCamera = m_ContentUIObj.transform.Find("ContentCamera").GetComponent<Camera>();
        m_CloudPlane = m_ContentCamera.transform.Find("CloudPlane").GetComponent<CloudPlane>();
        m_CamSP = m_ContentCamera.GetComponent<SpringPosition>();
        m_ContentPanel = m_ContentUIObj.transform.Find("ContentPanel").GetComponent<UIPanel>();
        m_ContentScale = m_ContentPanel.transform.Find("Content").transform.localScale.x;
        m_ContentBGI = m_ContentPanel.transform.Find("Content/ContentBGI").GetComponent<UISprite>();
        m_SPLeftTr = m_ContentPanel.transform.Find("Content/PosInfo/Left").transform;
        m_SPRightTr = m_ContentPanel.transform.Find("Content/PosInfo/Right").transform;
        m_StageGroup = m_ContentPanel.transform.Find("Content/StageGroup").GetComponent<StageGroup>();


        m_ADBGI = transform.Find("Anchor_T/ADBarPanel/ADBGI").GetComponent<UISprite>();
        m_ADBlackBG = transform.Find("Anchor_T/ADBarPanel/ADBlackBG").GetComponent<UISprite>();
        m_ADSprite = transform.Find("Anchor_T/ADBarPanel/ADSprite").GetComponent<UISprite>();
        m_ADButton = m_ADSprite.GetComponent<UIButton>();

        m_TopMenuLeftObj = transform.Find("Anchor_T/TopMenu/TopMenuLeft").gameObject;
        m_ChapterStateTS = m_TopMenuLeftObj.transform.Find("ChapterInfo/State").GetComponent<TweenScale>();

        m_TopChapterIconSprite = m_TopMenuLeftObj.transform.Find("ChapterInfo/State/Icon").GetComponent<UISprite>();
        // The hide and show tweens are taken by component order on the icon: the first is hide and
        // the second is show. With fewer than two, both keep their serialized values.
        var twList = m_TopChapterIconSprite.GetComponents<TweenScale>();
        if (twList != null && twList.Length >= 2)
        {
            m_ChapterIconHideTS = twList[0];
            m_ChapterIconShowTS = twList[1];
        }
        m_TopMenuRightObj = transform.Find("Anchor_T/TopMenu/TopMenuRight").gameObject;
        m_TopChapterNumber = m_TopMenuLeftObj.transform.Find("ChapterInfo/State/ChapterNumber").GetComponent<UILabel>();
        m_TopStarSum = m_TopMenuLeftObj.transform.Find("ChapterInfo/StarSum").GetComponent<UILabel>();

        m_ChapterButton = m_TopMenuLeftObj.transform.Find("ChapterInfo/ChapterChoice/ChapterButton").GetComponent<UIButton>();
        m_ChapterTwP = m_TopMenuLeftObj.transform.Find("ChapterInfo/ChapterChoice/ChapterDropDown/BGIPanel/DropDownBGI").GetComponent<TweenPosition>();
        m_ChapterTwA = m_ChapterTwP.transform.GetComponent<TweenAlpha>();

        m_ChapterDropDownObj = m_TopMenuLeftObj.transform.Find("ChapterInfo/ChapterChoice/ChapterDropDown").gameObject;
        // ChapterChoice components are gathered in hierarchy order, and InitScripts uses that
        // order as the chapter index.
        m_ChapterChoiceArr = m_ChapterDropDownObj.transform.Find("IconList").GetComponentsInChildren<ChapterChoice>();


        //top-구글 업적.
        m_GoogleObj = transform.Find("Anchor_T/TopMenu/TopMenuRight/Google").gameObject;
        m_ReportButton = transform.Find("Anchor_T/TopMenu/TopMenuRight/Google/Report").GetComponent<UIButton>();
        m_LeaderboardButton = transform.Find("Anchor_T/TopMenu/TopMenuRight/Google/Leaderboard").GetComponent<UIButton>();


        //bottom 버튼.
        m_ButtonGroupObj = transform.Find("Anchor_B/ButtonGroup").gameObject;
        m_Btn_StageScene_Open = m_ButtonGroupObj.transform.Find("Btn_StageScene_Open").GetComponent<UIButton>();
        m_Btn_VisualNovel_Popup_Open = m_ButtonGroupObj.transform.Find("Btn_VisualNovel_Popup_Open").GetComponent<UIButton>();
        m_Btn_Rank_Popup_Open = m_ButtonGroupObj.transform.Find("Btn_Rank_Popup_Open").GetComponent<UIButton>();
        m_Btn_Option_Popup_Open = m_ButtonGroupObj.transform.Find("Btn_Option_Popup_Open").GetComponent<UIButton>();

    }

    private void InitScripts()
    {
        m_StageInfo = GL.Inst.LocalDataMgr.m_StageInfo;
        m_LastInfoArr = m_StageInfo.GetLastStageIndexArr();
        m_LastChapterIndex = m_LastInfoArr[0];
        m_LastStageIndex = m_LastInfoArr[1];
        // Builds the stage icons of the last cleared chapter first, so that StageGCenter can find
        // its open stage.
        m_StageGroup.StageIconSetting(m_LastChapterIndex, m_StageInfo.chapter[m_LastChapterIndex].stage, m_Orpheus_MainScene);
        m_ChangeIndex = m_LastChapterIndex;

        // Setting tweenTarget to null keeps the NGUI button from tinting a target on hover or
        // press; the ad, report and leaderboard buttons get the same treatment below.
        m_ContentBGBtn.tweenTarget = null;
        // The spring stays off until StageGCenter gives it a target, so the camera does not move
        // toward a stale target.
        m_CamSP.enabled = false;

        // The header shows the chapter data's own chapter field, and the star text as collected
        // over maximum.
        m_TopChapterNumber.text = m_StageInfo.chapter[m_LastChapterIndex].chapter.ToString();
        m_TopStarSum.text = GetStarSumText(m_StageInfo.chapter[m_LastChapterIndex]);
        // InstallButtonMsg takes the handler as a method name string, so renaming any handler
        // wired below breaks the wiring without a compile error.
        GL.Inst.InstallButtonMsg(m_ChapterButton.gameObject, gameObject, "Button_ChapterButton");



        m_ChapterDropDownObj.SetActive(false);

        for (int i = 0; i < m_ChapterChoiceArr.Length; i++)
        {
            // Chapters up to and including the last cleared chapter index are unlocked. With a
            // last index of 2, choices 0, 1 and 2 get their star sums and the ChapterChange
            // callback, while choice 3 onward is locked with 0 stars and no callback.
            if (m_StageInfo.GetLastStageIndexArr()[0] >= i)
            {
                m_ChapterChoiceArr[i].InitSetting(true, i, GetStarSum(m_StageInfo.chapter[i]), ChapterChange);
            }
            else
            {
                m_ChapterChoiceArr[i].InitSetting(false, i, 0);
            }
        }

        m_ADButton.tweenTarget = null;

        GL.Inst.InstallButtonMsg(m_ADButton.gameObject, gameObject, "Button_ADClick");

        // The placeholder ad sprite stays hidden until a banner callback in SetUI or
        // AccessTokenCallBack shows it.
        m_ADSprite.gameObject.SetActive(false);

        m_ReportButton.tweenTarget = null;
        m_LeaderboardButton.tweenTarget = null;

        m_ChapterStateTS.enabled = false;

        GL.Inst.InstallButtonMsg(m_ContentBGBtn.gameObject, gameObject, "Button_ContentBGIClick");



        GL.Inst.InstallButtonMsg(m_ReportButton.gameObject, gameObject, "Button_ShowReport");


        GL.Inst.InstallButtonMsg(m_LeaderboardButton.gameObject, gameObject, "Button_ShowLeaderboard");


        GL.Inst.InstallButtonMsg(m_Btn_StageScene_Open.gameObject, gameObject, "Button_ScoreModeOpen");


        GL.Inst.InstallButtonMsg(m_Btn_VisualNovel_Popup_Open.gameObject, gameObject, "OnReplayBtnClick");


        GL.Inst.InstallButtonMsg(m_Btn_Rank_Popup_Open.gameObject, gameObject, "Button_SocialRank");


        GL.Inst.InstallButtonMsg(m_Btn_Option_Popup_Open.gameObject, gameObject, "OnOptionBtnClick");


        // Both icon tweens start disabled. The hide tween's finish handler, ChapterIconHideEnd,
        // starts the show tween, so a chapter change plays hide and then show.
        m_ChapterIconHideTS.enabled = false;
        m_ChapterIconShowTS.enabled = false;
        m_ChapterIconHideTS.AddOnFinished(ChapterIconHideEnd);
    }

    /// <summary>
    /// 6.26 : 화면 해상도별 맞춰주기.
    /// </summary>
    private void SetUI()
    {
        // 6.16 : 생성될때 카메라 UI 와 화면 사이즈 조정해주기.
        GL.Inst.AdjustCameraPixelRect(m_ContentCamera);

        //맵 콘텐츠 관련
        m_ContentPanel.SetRect(0, 0, GL.Inst.UICameraScreenSize.x, GL.Inst.UICameraScreenSize.y);
        // The left limit is half the screen width and the right limit is the scaled background
        // width minus half the screen, so the camera's center never shows past either map edge.
        // With a screen of 1280, a background of 4000 and a scale of 0.5, the limits are 640 and
        // 1360.
        m_ContentLeftMax = GL.Inst.UICameraScreenSize.x / 2;
        m_ContentRightMax = (m_ContentBGI.width * m_ContentScale) - (GL.Inst.UICameraScreenSize.x / 2);
        Vector3 _localPos = m_ContentCamera.transform.localPosition;
        _localPos.x = m_ContentLeftMax;
        // The camera starts at the left limit, showing the map's left edge until StageGCenter
        // moves it.
        m_ContentCamera.transform.localPosition = _localPos;

        //구름 이펙트
        GameObject tempObj = Instantiate(Resources.Load("Prefabs/Effect/MapRealCloudEffect")) as GameObject;
        // The effect object is kept inactive while the component is added and configured, so Unity
        // runs its Awake and OnEnable only on activation below, after these fields are set.
        tempObj.SetActive(false);

        MapRealCloudEffect cMapRealCloudEffect = tempObj.AddComponent<MapRealCloudEffect>();

        cMapRealCloudEffect.width = 80;
        cMapRealCloudEffect.height = 80;
        cMapRealCloudEffect.clouds_lifetime = 30f;          //구름잔류.
        cMapRealCloudEffect.darkness_max = 0.01f;           //구름 투명도.
        // The cloud display covers twice the background's size in both directions.
        cMapRealCloudEffect.displayWidth = m_ContentBGI.width * 2;      //구름 디스플레이 가로 사이즈.
        cMapRealCloudEffect.displayHeight = m_ContentBGI.height * 2;    //구름 디스플레이 세로 사이즈.
        cMapRealCloudEffect.speed_k_value = 0.7f;           //구름 속도,
        cMapRealCloudEffect.move_y = 1f;                //구름 y이동 시간.
        cMapRealCloudEffect.quality = 5;                //구름 생성할 구역 수.
        cMapRealCloudEffect.density = 0.02f;            //밀도.
        cMapRealCloudEffect.clouds_size = 40f;          //구름 사이즈.
        cMapRealCloudEffect.transparency_extra = 0.6f;  //구름 반투명 겹치는 값?

        // The cloud effect is parented next to the stage group inside the content and pushed to z
        // -120 relative to it.
        tempObj.transform.parent = m_StageGroup.transform.parent.gameObject.transform;
        tempObj.transform.localPosition = new Vector3(0.0f, 0.0f, -120f);
        tempObj.SetActive(true);



        //상단바 관련
        if (m_ADBGI.width < GL.Inst.UICameraScreenSize.x)
        {
            // The bar background is stretched to at least the screen width, and the black backing
            // is made 50 units wider than it.
            m_ADBGI.width = (int)GL.Inst.UICameraScreenSize.x;
        }
        m_ADBlackBG.width = m_ADBGI.width + 50;

        if (m_ADSprite.height < m_ADBGI.height)
        {
            m_ADSprite.height = m_ADBGI.height;
        }

        bool adBarCheck = false;
        // If the ad sprite is narrower than the screen width minus one pixel, both top menus drop
        // by 15 units; otherwise they sit at y 0.
        if (m_ADSprite.width < ((int)GL.Inst.UICameraScreenSize.x) - 1)
        {
            adBarCheck = true;
        }

        // The left menu is pinned 20 units in from the left screen edge, and the right menu sits
        // at the right edge.
        m_TopMenuLeftObj.transform.localPosition = new Vector3(GL.Inst.UICameraScreenSize.x / 2 * (-1) + 20, (adBarCheck? -15:0), 0);
        m_TopMenuRightObj.transform.localPosition = new Vector3(GL.Inst.UICameraScreenSize.x / 2, (adBarCheck? -15:0), 0);

        // Achievement and leaderboard buttons appear only on Android or iOS while logged in with a
        // Google Play or Game Center login type; AutoLoginCallback can change this later.
        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
        {
            m_GoogleObj.SetActive(GL.Inst.LoginMgr.IsLogin && (GL.Inst.LoginMgr.m_LoginType == GLEnum.LoginType.GooglePlayID ||
                                                               GL.Inst.LoginMgr.m_LoginType == GLEnum.LoginType.GameCenterID));
        }
        else
        {
            m_GoogleObj.SetActive(false);
        }


        //하단바 관련
        float temp_screenWidth = GL.Inst.UICameraScreenSize.x;
        float temp_screenHeight = GL.Inst.UICameraScreenSize.y;

        // Each of the four bottom buttons gets a quarter of the screen and sits at minus 1.5,
        // minus 0.5, plus 0.5 or plus 1.5 button widths from center. With a width of 1280 they
        // land at -480, -160, 160 and 480.
        float temp_buttonWidth = temp_screenWidth * 0.25f;
        float temp_buttonWidthHalf = temp_buttonWidth * 0.5f;


        // Moves the button group to the bottom screen edge.
        m_ButtonGroupObj.transform.localPosition = new Vector3(0, (temp_screenHeight / 2 )* (-1), 0);
        m_Btn_StageScene_Open.transform.localPosition = new Vector3(-temp_buttonWidth + -temp_buttonWidthHalf, 0, 0);
        m_Btn_VisualNovel_Popup_Open.transform.localPosition = new Vector3(-temp_buttonWidth + temp_buttonWidthHalf, 0, 0);
        m_Btn_Rank_Popup_Open.transform.localPosition = new Vector3(temp_buttonWidth + -temp_buttonWidthHalf, 0, 0);
        m_Btn_Option_Popup_Open.transform.localPosition = new Vector3(temp_buttonWidth + temp_buttonWidthHalf, 0, 0);


        // The first callback hides the placeholder ad sprite and the second shows it;
        // AccessTokenCallBack passes the same pair when it shows the banner again.
        GL.Inst.GoogleADMgr.ShowTopBanner(() =>
        {
            m_ADSprite.gameObject.SetActive(false);
        }, () =>
        {
            m_ADSprite.gameObject.SetActive(true);
        });


    }

    //챕터선택관련
    public void ChapterChange(int _chapterIndex)
    {
        // Picking the chapter already shown does nothing. Otherwise the index is stored and the
        // cloud transition plays with C_ChapterChange as its callback, so the map swap happens
        // behind the clouds.
        if (m_ChangeIndex != _chapterIndex)
        {
            m_ChangeIndex = _chapterIndex;
            m_CloudPlane.CloudShow(C_ChapterChange);
        }
    }

    private void ChapterIconHideEnd()
    {
        // Runs when the hide tween ends: it swaps in the sprite name stored by C_ChapterChange and
        // replays the show tween from its start.
        m_TopChapterIconSprite.spriteName = m_ChapterIconName;
        m_ChapterIconShowTS.ResetToBeginning();
        m_ChapterIconShowTS.enabled = true;
    }

    //구름 펼침되면 호출해줌.
    public void C_ChapterChange()
    {
        // The header number is the index plus one here, and the icon name pads the index to two
        // digits, so index 3 gives chapter_icon_03.
        m_TopChapterNumber.text = (m_ChangeIndex + 1).ToString();
        m_ChapterIconName = string.Format("chapter_icon_{0:00}", m_ChangeIndex);
        m_TopStarSum.text = GetStarSumText(m_StageInfo.chapter[m_ChangeIndex]);
        // The hide-then-show tween plays only when the icon actually changes; otherwise the sprite
        // stays as it is.
        if (m_ChapterIconName != m_TopChapterIconSprite.spriteName)
        {
            m_ChapterIconHideTS.ResetToBeginning();
            m_ChapterIconHideTS.enabled = true;
        }

        // Rebuilds the stage icons for the new chapter, then recenters the camera on its open
        // stage.
        m_StageGroup.StageIconSetting(m_ChangeIndex, m_StageInfo.chapter[m_ChangeIndex].stage, m_Orpheus_MainScene);
        StageGCenter();
    }

    #region 챕터 스타 정보
    //챕터 스타 획득개수 얻기.
    private int GetStarSum(LocalDataManager.StageInfo.Chapter _chapter)
    {
        int tempSum = 0;
        for (int i = 0; i < _chapter.stage.Count; i++)
        {
            // Adds each stage's result, counting zero or negative results as 0, so results of 3,
            // -1 and 2 sum to 5.
            tempSum += _chapter.stage[i].result <= 0 ? 0 : _chapter.stage[i].result;

        }
        return tempSum;
    }

    //챕터 스타 정보 얻기 스트링으로 바로 얻기,
    private string GetStarSumText(LocalDataManager.StageInfo.Chapter _chapter)
    {
        // The maximum is three stars per stage, so the example above, with three stages, reads
        // 5/9.
        return string.Format("{0}/{1}", GetStarSum(_chapter), _chapter.stage.Count*3);
    }
    #endregion


    #region Button_ ~~~ 메서드 모음



    public void Button_ChapterButton()
    {
        // Each click flips the dropdown and replays the state scale tween; the fade and slide
        // tweens replay only when the dropdown opens.
        m_ChapterDropDownObj.SetActive(!m_ChapterDropDownObj.activeSelf);
        m_ChapterStateTS.ResetToBeginning();
        m_ChapterStateTS.enabled = true;
        if (m_ChapterDropDownObj.activeSelf == true)
        {
            m_ChapterTwA.ResetToBeginning();
            m_ChapterTwA.PlayForward();
            m_ChapterTwP.ResetToBeginning();
            m_ChapterTwP.PlayForward();
        }
    }
    public void Button_ShowReport()
    {
        // Closes the chapter dropdown before the achievements UI opens over the screen.
        Button_ContentBGIClick();
        GL.Inst.LoginMgr.ShowAchievementsUI();

    }

    public void Button_ShowLeaderboard()
    {
        Button_ContentBGIClick();
        GL.Inst.LoginMgr.ShowLeaderboard();
    }

    public void Button_ADClick()
    {
        // Opens a fixed store page link outside the game.
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.promogame");
    }

    public void Button_ContentBGIClick()
    {
        // Called by the background click and by most other buttons, so the dropdown does not stay
        // open under a popup or scene change.
        if (m_ChapterDropDownObj.activeSelf)
        {
            m_ChapterDropDownObj.SetActive(false);
        }
    }

    #endregion

    // 하단에 스크롤할 때 현재 최고 레벨 스테이지 카드가 보이게 중앙으로 옮김
    private void StageGCenter()
    {
        // The index defaults to the first icon when no icon is in the CrackOpen or BigCrackOpen
        // state; otherwise the first icon found in either state is taken.
        int currStageIndex = 0;

        for (int i = 0; i < m_StageGroup.GetStageIconArr.Length; ++i)
        {
            if (m_StageGroup.GetStageIconArr[i].m_StageIconState == StageIconState.CrackOpen ||
                m_StageGroup.GetStageIconArr[i].m_StageIconState == StageIconState.BigCrackOpen)
            {
                currStageIndex = i;
                break;
            }
        }
        Vector3 targetCamPos = m_ContentCamera.transform.localPosition;
        // The index is capped at 15 before the icon array is read.
        if (currStageIndex > 15)
        {
            currStageIndex = 15;
        }
        else if (currStageIndex < 0)
        {
            currStageIndex = 0;
        }


        targetCamPos.x = m_StageGroup.GetStageIconArr[currStageIndex].transform.localPosition.x;

        // The icon's x in content space is scaled to camera space, then clamped to the SetUI
        // limits. With limits of 640 and 1360 and a scale of 0.5, an icon at 3000 gives 1500 and
        // clamps to 1360.
        targetCamPos.x = targetCamPos.x * m_ContentScale;

        if (m_ContentLeftMax > targetCamPos.x)
        {
            targetCamPos.x = m_ContentLeftMax;
        }
        else if (m_ContentRightMax < targetCamPos.x)
        {
            targetCamPos.x = m_ContentRightMax;
        }

        // Enabling the spring with this target glides the camera there rather than jumping.
        m_CamSP.target = targetCamPos;
        m_CamSP.enabled = true;
    }

    #region Button_StageScene_Open

    // 씬 이동 버튼
    private void Button_ScoreModeOpen()
    {
        // Hides the banner, closes the dropdown, shows the loading popup and asks the server for
        // an access token; AccessTokenCallBack then either enters the stage scene or shows an
        // error.
        GL.Inst.GoogleADMgr.HideTopBanner();
        Button_ContentBGIClick();

        GL.Inst.ShowLoadingPopup();
        GL.Inst.HttpNetMgr.AccessToken(GLConst.APP_ID, GL.Inst.LoginMgr.GameID, GL.Inst.LoginMgr.m_LoginType, AccessTokenCallBack);
    }


    /// <summary>
    /// Waits for login or network progress to settle, always yielding at least one frame, then
    /// requests an access token or shows the login or network alert. A failed login is reported
    /// before a failed network.
    /// </summary>
    IEnumerator C_Button_ScoreModeOpen()
    {
        if (GL.Inst.LoginMgr.IsLogin == false || GL.Inst.IsNetwork == false)
        {
            GL.Inst.ShowLoadingPopup();
            yield return null;
        }
        do
        {
            yield return null;
        }
        while (GL.Inst.LoginMgr.IsLoginProgress || GL.Inst.NetworkProgress);

        if (GL.Inst.LoginMgr.IsLogin && GL.Inst.IsNetwork)
        {
            GL.Inst.HttpNetMgr.AccessToken(GLConst.APP_ID, GL.Inst.LoginMgr.GameID, GL.Inst.LoginMgr.m_LoginType, AccessTokenCallBack);
        }
        else
        {
            if (GL.Inst.LoginMgr.IsLogin == false)
            {
                GL.Inst.HideLoadingPopup();
                // Confirming the login alert calls Google_Login through LoginPopupCall.
                GL.Inst.ShowAlertPopup(AlertPopup.AlertType.Confirm, GetMessageString(GLEnum.MessageStringType.LoginErrorTitle), GetMessageString(GLEnum.MessageStringType.LoginServerError), LoginPopupCall, true);
            }
            else if (GL.Inst.IsNetwork == false)
            {
                GL.Inst.HideLoadingPopup();
                GL.Inst.ShowAlertPopup(AlertPopup.AlertType.Confirm, GetMessageString(GLEnum.MessageStringType.NTMSG_ErrorTitle), GetMessageString(GLEnum.MessageStringType.NTMSG_ErrorService), NetworkPopupCall, true);
            }
        }
    }
    
    private string GetMessageString(GLEnum.MessageStringType _messageStringType)
    {
        return GL.Inst.LocalStringMgr.GetMessageString(_messageStringType);
    }

    public void AccessTokenCallBack(CommonCBData _cbData)
    {
        // On success, the token data is stored with the rank manager, score mode is set and the
        // stage scene is entered.
        if (GL.Inst.CheckNTCommonCBData(_cbData))
        {
            GL.Inst.NetWorkSuccess(true);

            AccessTokenCBData at_CBData = _cbData as AccessTokenCBData;
            GL.Inst.RankMgr.SetAccessTokenData(at_CBData);

            GL.Inst.m_ScoreMode = true;
            m_Orpheus_MainScene.StageSceneEnter();
        }
        else
        {
            // On failure, the banner is shown again with the same callbacks as in SetUI, the
            // loading popup is closed, and confirming the alert retries Button_ScoreModeOpen
            // through NetworkPopupCall.
            GL.Inst.NetWorkSuccess(false);
            GL.Inst.GoogleADMgr.ShowTopBanner(() =>
            {
                m_ADSprite.gameObject.SetActive(false);
            }, () =>
            {
                m_ADSprite.gameObject.SetActive(true);
            });
            GL.Inst.HideLoadingPopup();
            GL.Inst.ShowAlertPopup(AlertPopup.AlertType.Confirm, GL.Inst.LocalStringMgr.GetMessageString(GLEnum.MessageStringType.NTMSG_ErrorTitle), GL.Inst.LocalStringMgr.GetMessageString(GLEnum.MessageStringType.NTMSG_ErrorService), NetworkPopupCall, true);
        }
    }

    public void LoginPopupCall(bool _check)
    {
        if (_check)
        {
            GL.Inst.LoginMgr.Google_Login();
        }
    }
    public void NetworkPopupCall(bool _check)
    {
        if (_check)
        {
            Button_ScoreModeOpen();
        }
    }

    #endregion
    
    void OnReplayBtnClick()
    {
        GL.Inst.GoogleADMgr.HideTopBanner();
        Button_ContentBGIClick();
        // Stops any coroutine started on this component under the name C_Button_StageOpen before
        // the popup opens; Button_SocialRank and OnOptionBtnClick do the same.
        StopCoroutine("C_Button_StageOpen");
        VNReplayListPopup p = GL.Inst.PopupMgr.ShowPopup<VNReplayListPopup>();
        // Opens the replay list popup on its Replay tab.
        p.ActiveTab = GLEnum.VNReplayListType.Replay;

    }

    void OnCreateVN()
    {
        GL.Inst.HttpNetMgr.VisualNovelLogList(id, CreateVNLogListCallBack);
    }

    void CreateVNLogListCallBack(CommonCBData cbData)
    {
        // On success, sets the current visual novel with the main quest data and TerritoryScene as
        // the scene type, then launches the visual novel scene; the error handler
        // NTErrorCallBackLogin does nothing.
        if (GL.Inst.CheckNTCommonCBData(cbData, NTErrorCallBackLogin))
        {
            GL.Inst.ShowLoadingPopup();

            DM.Inst.VNDataMgr.SetCurrVisualNovel(id, m_MainQuestData, GLEnum.SceneType.TerritoryScene);
            GL.Inst.SceneMgr.CurrScene.LaunchNextScene(GLEnum.SceneType.VisualNovelScene);
        }
    }

    void NTErrorCallBackLogin(bool ok)
    {
    }

    void OnLoadVN()
    {
        GL.Inst.HttpNetMgr.VisualNovelLogList(id, LoadVNLogListCallBack);
    }

    void LoadVNLogListCallBack(CommonCBData cbData)
    {
        // A replay is set up only if the response succeeded and HasCurrVisualNovelLogEnd is true;
        // it uses m_VisualNovelIDList and the current scene type.
        if (GL.Inst.CheckNTCommonCBData(cbData) && DM.Inst.VNDataMgr.HasCurrVisualNovelLogEnd())
        {
            DM.Inst.VNDataMgr.SetReplayVisualNovel(id, m_VisualNovelIDList, GL.Inst.SceneMgr.CurrSceneType);
            GL.Inst.SceneMgr.CurrScene.LaunchNextScene(GLEnum.SceneType.VisualNovelScene);
        }
    }

#region 버튼 관련 메서드(랭킹, 옵션, 퀘스트)
    //소셜 관련(랭킹)
    public void Button_SocialRank()
    {
        GL.Inst.GoogleADMgr.HideTopBanner();
        Button_ContentBGIClick();
        StopCoroutine("C_Button_StageOpen");
        GL.Inst.ShowLoadingPopup();
        //HttpNet serverScoreList
        GL.Inst.HttpNetMgr.ServerScoreList(GLConst.APP_ID, 0, 50, ServerScoreListCallBack);
    }

    void ServerScoreListCallBack(CommonCBData _cbData)
    {
        // The loading popup is closed before the result is checked, so both the success and the
        // failure path start without it.
        GL.Inst.HideLoadingPopup();
        ServerScoreListCBData sc_CBData = _cbData as ServerScoreListCBData;
        if (GL.Inst.CheckNTCommonCBData(_cbData))
        {

            // Rank data is initialized from the response's list, start number and count before the
            // popup opens.
            GL.Inst.RankMgr.RankDataInit(sc_CBData.RankingListObj, sc_CBData.m_StartNum, sc_CBData.m_ListCount);
            ScoreRankListPopup p = GL.Inst.PopupMgr.ShowPopup<ScoreRankListPopup>();
        }
        else
        {
            // On failure, confirming the alert asks for the ranking again.
            GL.Inst.GoogleADMgr.ShowTopBanner(null, null);
            GL.Inst.ShowAlertPopup(AlertPopup.AlertType.Confirm, GL.Inst.LocalStringMgr.GetMessageString(GLEnum.MessageStringType.NTMSG_ErrorTitle), GL.Inst.LocalStringMgr.GetMessageString(GLEnum.MessageStringType.NTMSG_ErrorService), (_check) => { if (_check) Button_SocialRank(); }, true);
        }
    }

    //옵션 
    void OnOptionBtnClick()
    {
        GL.Inst.GoogleADMgr.HideTopBanner();
        Button_ContentBGIClick();
        StopCoroutine("C_Button_StageOpen");
        OptionPopup p = GL.Inst.PopupMgr.ShowPopup<OptionPopup>();
        // Gives the option popup a reference back to this component.
        p.m_Orpheus_MainUI = this;
    }

    void OnQuestInfoLoad()
    {
        GL.Inst.ShowLoadingPopup();
        // Fetches the quest list and, on success, writes the response as JSON through FileLibrary;
        // ErrorAlertCallBack serves as the error handler and closes the loading popup.
        GL.Inst.LocalDataMgr.GetQuestList(QuestListCallBack);
    }

    void QuestListCallBack(CommonCBData cbData)
    {
        if (GL.Inst.CheckNTCommonCBData(cbData, ErrorAlertCallBack))
        {
            OrpheusCommonCBData newcbData = new OrpheusCommonCBData();
            newcbData.From_CommonCBData(cbData);
            FileLibrary.FileLibrary.WriteToJSON(newcbData, "aaaUserQuestList.json");
            GL.Inst.HideLoadingPopup();
        }
    }

    void ErrorAlertCallBack(bool ok)
    {
        GL.Inst.HideLoadingPopup();
    }
#endregion
    private void Login()
    {
        // AutoLogin runs only when the user is not already logged in; AutoLoginCallback then
        // updates the Google buttons.
        if (GL.Inst.LoginMgr.IsLogin == false)
        {
            GL.Inst.LoginMgr.AutoLogin(AutoLoginCallback);
        }
    }
    private void AutoLoginCallback(bool _isSuccess)
    {
        if (_isSuccess)
        {
            // After auto-login, the Google objects are turned on for the Google Play or Game Center
            // login type, as SetUI allows at start.
            if (GL.Inst.LoginMgr.IsLogin && (GL.Inst.LoginMgr.m_LoginType == GLEnum.LoginType.GooglePlayID ||
                                             GL.Inst.LoginMgr.m_LoginType == GLEnum.LoginType.GameCenterID))
            {
                GoogleBtnOnOff(true);
            }
        }
        else
        {
            // A failed auto-login hides the achievement and leaderboard buttons.
            GoogleBtnOnOff(false);
        }
    }

    /// <summary>
    /// 6.22 : 튜토리얼에 사용하기 위해 GetSceneData로 만들어둠.(튜토리얼용임 삭제하지 마시오)
    /// </summary>
    /// <param name="m_VisualNovelID"></param>
    public void TutorialVNSceneEnter(int m_VisualNovelID)
    {
        // Tutorial mode is set before the coroutine starts, so it is already in place when the
        // visual novel scene launches.
        GL.Inst.m_GameVNMode = GLEnum.GameVNMode.TutorialVN;
        StartCoroutine(GetSceneData(m_VisualNovelID));
    }

    IEnumerator GetSceneData(int _visualNovelID)
    {
        // Waits one frame before loading.
        yield return null;

        // The names are built from the language text, the platform text and the ID; with ID 7, the
        // bundle name is vnSceneData_7.json.
        string fileName = string.Format("VisualNovelJson_{0}_{1}", GL.Inst.LocalDataMgr.GetLanguageText(), _visualNovelID);
        string pathFileName = string.Format("JsonAssetBundles/VN_SceneData/{0}/{1}", LocalDataManager.GetPlatformText(), fileName);
        string bundleName = "vnSceneData_" + _visualNovelID + ".json";

        GL.Inst.ShowLoadingPopup();
        // Runs with the loaded JSON text. It parses the text into scene data and feeds it to that
        // visual novel's data, then plays the button sound. It sets the current visual novel with
        // no quest data and the current scene type, clears the log data, and only then launches
        // the visual novel scene.
        Action<string> callback = (string _string) =>
        {
            LocalDataManager.VisualNovelSceneData _data = JsonUtility.FromJson<LocalDataManager.VisualNovelSceneData>(_string);
            DM.Inst.VNDataMgr.GetVisualNovelData(_visualNovelID).ExtractVNSceneData(_data);

            GL.Inst.SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal);
            DM.Inst.VNDataMgr.SetCurrVisualNovel(_visualNovelID, null, GL.Inst.SceneMgr.CurrSceneType);
            DM.Inst.VNDataMgr.ClearCurrVisualNovelLogData();
            GL.Inst.SceneMgr.CurrScene.LaunchNextScene(GLEnum.SceneType.VisualNovelScene);
        };
        // With isEditorC set, the data is loaded by ID alone; otherwise it is loaded by the built
        // path and bundle name.
        if (GL.Inst.LocalDataMgr.isEditorC)
        {
            GL.Inst.LocalDataMgr.VNBundleDataLoad(_visualNovelID, callback);
        }
        else
        {
            GL.Inst.LocalDataMgr.VNBundleDataLoad(pathFileName, bundleName, callback);
        }
    }


    /// <summary>
    /// 20180627 : 구글로그인 버튼 온오프용
    /// </summary>
    /// <param name="_check"></param>
    public void GoogleBtnOnOff(bool _check)
    {
        // Returns quietly when the Google object reference is missing.
        if (m_GoogleObj == null)
        {
            return;
        }
        m_GoogleObj.SetActive(_check);
    }
}
