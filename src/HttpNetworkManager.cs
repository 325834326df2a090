/*
 * Sends the game's HTTP requests through Unity components. Each request method attaches a protocol
 * component to one shared "Protocols" GameObject, fills in that component's request fields and
 * calls SendRequest, and the caller's callback later receives a CommonCBData result. Init must run
 * first, because it creates that GameObject and sets the server URL that the components copy. Most
 * requests use GetProtocolComponent, which adds a new component on every call. Code-data requests
 * use GetCodeProtocolComponent, which keeps one component per type. The four Load methods take
 * their URL from the caller, and four other methods refuse a second request while a component of
 * the same type is still attached.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Project.Network.Http;

#region HTTP Network Manager

/// <summary>
/// This is a MonoBehaviour-based manager whose state is plain configuration (server ID, name,
/// several URLs, size and timeout limits) plus the one m_ProtocolObj that holds every protocol
/// component it creates. The configuration values are copied into a protocol only when that
/// protocol is built. Changing a property therefore never alters a request that is already attached
/// or in flight.
/// </summary>
[AddComponentMenu("Project/Global/Managers/Network/Http/HttpNetworkManager")]
public class HttpNetworkManager : NetworkManagerBase, IHttpNetworkManager
{
    #region constructor
    #endregion constructor

    #region variables
    /// <summary>
    /// The ID, name, URL and bundle fields back the pass-through properties below. Each property
    /// returns whatever was last assigned, with no checks.
    /// </summary>
    private int m_ServerID;
    private string m_ServerName;
    /// <summary>
    /// This is the base address copied into every protocol built by GetProtocolComponent and
    /// GetCodeProtocolComponent. Init sets it first, and ServerUrl can replace it afterwards.
    /// </summary>
    private string m_ServerURL;
    private string m_BundleURL;

    //채팅 서버 URL
    private string m_ChatURL;

    //동영상 컨텐츠 서버 URL
    private string m_VideoURL;

    //최대 번들 사이즈 체크.
    private long m_BundleMaxSize;

    //코드데이터 타임아웃.
    private int m_CodeDataRequestTimeout;
    //통신 프로토콜 control.
    private int m_RequestTimeout;

    //request protocol game object.
    private GameObject m_ProtocolObj;
    #endregion variables

    #region property
    /// <summary>
    /// These properties read and write their fields directly with no validation or change
    /// notification, so null or any number is stored exactly as given.
    /// </summary>
    public int ServerID { get { return m_ServerID; } set { m_ServerID = value; } }
    public string ServerName { get { return m_ServerName; } set { m_ServerName = value; } }
    /// <summary>
    /// A replaced URL reaches GetProtocolComponent on its next call. GetCodeProtocolComponent
    /// copies the URL only when it first creates a component of a given type, so a code-data type
    /// that was already requested keeps the old address.
    /// </summary>
    public string ServerUrl { get { return m_ServerURL; } set { m_ServerURL = value; } }
    public string BundleUrl { get { return m_BundleURL; } set { m_BundleURL = value; } }
    public string ChatServerUrl { get { return m_ChatURL; } set { m_ChatURL = value; } }
    public string VideoUrl { get { return m_VideoURL; } set { m_VideoURL = value; } }

    public long BundleMaxSize { get { return m_BundleMaxSize; } set { m_BundleMaxSize = value; } }
    /// <summary>
    /// This value is read only when GetCodeProtocolComponent creates a code-data component for the
    /// first time. Changing it later does not alter components that already exist on m_ProtocolObj.
    /// </summary>
    public int CodeDataRequestTimeout { get { return m_CodeDataRequestTimeout; } set { m_CodeDataRequestTimeout = value; } }
    /// <summary>
    /// GetProtocolComponent and GetChattingProtocolComponent read this on every call. The int is
    /// converted implicitly to the protocol's own timeout field, the same field the Load methods
    /// set to a literal zero.
    /// </summary>
    public int RequestTimeout { get { return m_RequestTimeout; } set { m_RequestTimeout = value; } }

    #endregion property

    /// <summary>
    /// This must be called before any request method, because every one of them dereferences
    /// m_ProtocolObj and would otherwise throw NullReferenceException.
    /// </summary>
    public void Init()
    {
        // Every protocol component goes on this object, and the duplicate checks use GetComponent
        // on it. If Init runs a second time, it creates a new object, and components left on the
        // old one are no longer seen by those checks.
        m_ProtocolObj = new GameObject("Protocols");
        // This makes the protocol object a sibling of the manager rather than its child. If the
        // manager has no parent, the object stays at the scene root. Destroying the manager's
        // GameObject does not destroy it.
        m_ProtocolObj.transform.parent = this.transform.parent;

        // Default server URL, or the GAME_SERVER_URL environment variable's. It can be replaced
        // through ServerUrl, but only components created after the change pick up the new value.
        ServerUrl = Environment.GetEnvironmentVariable("GAME_SERVER_URL") ?? "http://203.0.113.10/AppRanking/main.do";
    }

    /// <summary>
    /// The component is built inline instead of through a factory. The URL comes from the caller,
    /// m_ServerURL and RequestTimeout are ignored, and a new component is added on every call with
    /// no duplicate check. Two calls in a row therefore send two independent requests.
    /// </summary>
    public void LoadServerConfig(string configServerUrl, Action<CommonCBData> callBack)
    {
        LoadServerConfig _protocol = m_ProtocolObj.AddComponent<LoadServerConfig>();
        _protocol.m_NetworkMgr = this;
        _protocol.m_URL = configServerUrl;
        // The timeout is a fixed zero for all four Load methods, whatever RequestTimeout holds.
        _protocol.m_RequestTimeout = 0f;
        _protocol.m_CallBack = callBack;
        _protocol.SendRequest();
    }

    /// <summary>
    /// Same construction as LoadServerConfig: a new component per call, the caller's URL, a zero
    /// timeout and no duplicate check.
    /// </summary>
    public void LoadServerDesc(string descServerUrl, Action<CommonCBData> callBack)
    {
        LoadServerDesc _protocol = m_ProtocolObj.AddComponent<LoadServerDesc>();
        _protocol.m_NetworkMgr = this;
        _protocol.m_URL = descServerUrl;
        _protocol.m_RequestTimeout = 0f;
        _protocol.m_CallBack = callBack;
        _protocol.SendRequest();
    }

    /// <summary>
    /// Same construction as LoadServerConfig, using the language URL passed in. A zero timeout is
    /// set and every call adds a new component.
    /// </summary>
    public void LoadLocalLanguage(string langServerUrl, Action<CommonCBData> callBack)
    {
        LoadLocalLanguage _protocol = m_ProtocolObj.AddComponent<LoadLocalLanguage>();
        _protocol.m_NetworkMgr = this;
        _protocol.m_URL = langServerUrl;
        _protocol.m_RequestTimeout = 0f;
        _protocol.m_CallBack = callBack;
        _protocol.SendRequest();
    }

    /// <summary>
    /// Same construction as LoadServerConfig, using the image URL passed in. A zero timeout is set
    /// and every call adds a new component.
    /// </summary>
    public void LoadImageData(string imageServerUrl, Action<CommonCBData> callBack)
    {
        LoadImageData _protocol = m_ProtocolObj.AddComponent<LoadImageData>();
        _protocol.m_NetworkMgr = this;
        _protocol.m_URL = imageServerUrl;
        _protocol.m_RequestTimeout = 0f;
        _protocol.m_CallBack = callBack;
        _protocol.SendRequest();
    }

    /// <summary>
    /// The factory supplies the URL, timeout and callback. Only the language is request-specific,
    /// and it is assigned before SendRequest, the order every request method in this class keeps.
    /// </summary>
    public void CreateSession(SystemLanguage lang, Action<CommonCBData> callBack)
    {
        CreateSession _protocol = GetProtocolComponent<CreateSession>(callBack);
        _protocol.m_LangType = lang;
        _protocol.SendRequest();
    }

    /// <summary>
    /// This method body contains no statements.
    /// </summary>
    public void Login(GLEnum.LoginType type, int serverType, string id, string pw, string deviceID, string country, string value, Action<CommonCBData> callBack)
    {

    }

    /// <summary>
    /// This has no parameters beyond the callback. Every call adds a new component and sends
    /// immediately, so overlapping calls produce overlapping requests.
    /// </summary>
    public void CheckSession (Action<CommonCBData> callBack)
    {
        CheckSession _protocol = GetProtocolComponent<CheckSession>(callBack);
        _protocol.SendRequest();
    }

    /// <summary>
    /// GetComponent finds any attached ServerTime component. If one exists and isForced is false,
    /// no request is sent. For example, two calls with isForced false while the first is still
    /// attached produce one request and one immediate NT_ALREADY reply. With isForced true, a
    /// second component is added beside the first.
    /// </summary>
    public void ServerTime(Action<CommonCBData> callBack, bool isForced)
    {
        if (m_ProtocolObj.GetComponent<ServerTime>() == null || isForced)
        {
            ServerTime _protocol = GetProtocolComponent<ServerTime>(callBack);
            _protocol.SendRequest();
        }
        else
        {
            // The callback runs synchronously, before this method returns. Callers must therefore
            // accept both the NT_ALREADY code and a callback that fires inside their own call.
            callBack(new CommonCBData { ResCode = CommonCBData.NT_ALREADY });
        }
    }

    /// <summary>
    /// This uses the same attached-component guard as ServerTime. The app ID, game ID and login
    /// type are copied onto the new component only when a request is actually sent.
    /// </summary>
    public void AccessToken(int _appID, string _gameID, GLEnum.LoginType _loginType, Action<CommonCBData> callBack, bool isForced)
    {
        if (m_ProtocolObj.GetComponent<AccessToken>() == null || isForced)
        {
            AccessToken _protocol = GetProtocolComponent<AccessToken>(callBack);
            _protocol.m_AppID = _appID;
            _protocol.m_GameID = _gameID;
            _protocol.m_LoginType = _loginType;
            _protocol.SendRequest();
        }
        else
        {
            // This reply comes synchronously with NT_ALREADY, and none of the arguments are
            // stored.
            callBack(new CommonCBData { ResCode = CommonCBData.NT_ALREADY });
        }
    }

    /// <summary>
    /// This uses the same guard as ServerTime. The end time is the only argument converted here,
    /// and all other values are copied to the component unchanged.
    /// </summary>
    public void ServerScoreUpload(int _appID, string _gameID, GLEnum.LoginType _loginType, DateTime _endTiem, string _accessToken, long _gamePoint, string _userName, string _comment, Action<CommonCBData> callBack, bool isForced)
    {
        if (m_ProtocolObj.GetComponent<ServerScoreUpload>() == null || isForced)
        {
            ServerScoreUpload _protocol = GetProtocolComponent<ServerScoreUpload>(callBack);
            _protocol.m_AppID = _appID;
            _protocol.m_GameID = _gameID;
            _protocol.m_LoginType = _loginType;
            // The custom format uses a 24-hour clock, so 3 PM becomes 15. In .NET, the ":" in a
            // custom format is replaced by the current culture's time separator, while "-" and the
            // space are written literally.
            _protocol.m_EndTime = _endTiem.ToString("yyyy-MM-dd HH:mm:ss");
            _protocol.m_AccessToken = _accessToken;
            _protocol.m_GamePoint = _gamePoint;
            _protocol.m_UserName = _userName;
            _protocol.m_Comment = _comment;
            _protocol.SendRequest();
        }
        else
        {
            // When a score upload is still attached and isForced is false, the new score is
            // dropped and the callback receives NT_ALREADY at once.
            callBack(new CommonCBData { ResCode = CommonCBData.NT_ALREADY });
        }

    }

    /// <summary>
    /// This uses the same guard as ServerTime. The start number and list count are passed through
    /// as given, with no range check here, so zero or negative values reach the protocol unchanged.
    /// </summary>
    public void ServerScoreList(int _appID, int _startNum, int _listCount, Action<CommonCBData> callBack, bool isForced)
    {
        if (m_ProtocolObj.GetComponent<ServerScoreList>() == null || isForced)
        {
            ServerScoreList _protocol = GetProtocolComponent<ServerScoreList>(callBack);
            _protocol.m_AppID = _appID;
            _protocol.m_StartNum = _startNum;
            _protocol.m_ListCount = _listCount;
            _protocol.SendRequest();
        }
        else
        {
            callBack(new CommonCBData { ResCode = CommonCBData.NT_ALREADY });
        }
    }

    public void DeleteUser(Action<CommonCBData> callBack)
    {
    }

    /// <summary>
    /// This is a plain request with no parameters: a new component is added and sent on every call.
    /// </summary>
    public void UserInfo(Action<CommonCBData> callBack)
    {
        UserInfo _protocol = GetProtocolComponent<UserInfo>(callBack);
        _protocol.SendRequest();
    }

    public void ChangeGameIDInfo(string password, string email, Action<CommonCBData> callBack)
    {

    }

    /// <summary>
    /// The id parameter is stored in the protocol's m_GameID, and token is stored in m_AccessToken.
    /// </summary>
    public void LinkAccountID(GLEnum.LoginType type, string id, string token, Action<CommonCBData> callBack)
    {
        LinkAccountID _protocol = GetProtocolComponent<LinkAccountID>(callBack);
        _protocol.m_Type = type;
        _protocol.m_GameID = id;
        _protocol.m_AccessToken = token;
        _protocol.SendRequest();
    }

    public void LoginEventInfo(Action<CommonCBData> callBack)
    {
    }

    public void CustomerMessage(GLEnum.CustomerMessagePopupType customMsgType, string nickName, string email, string title, string contents, string deviceID, Action<CommonCBData> callBack)
    {
    }

    public void NewNoticeInfo(Action<CommonCBData> callBack)
    {
    }

    /// <summary>
    /// Code Data
    /// </summary>
    /// <param name="callBack"></param>
    public void CodeDataHashList(Action<CommonCBData> callBack)
    {
        // This uses the ordinary factory rather than GetCodeProtocolComponent. It therefore adds a
        // new component per call and takes RequestTimeout, not CodeDataRequestTimeout.
        CodeDataHashList _protocol = GetProtocolComponent<CodeDataHashList>(callBack);
        _protocol.SendRequest();
    }

    public void BuildingCodeData(Action<CommonCBData> callBack, bool isPreLoad)
    {
    }

    public void HeroUnitCodeData(Action<CommonCBData> callBack, bool isPreLoad)
    {
    }

    /// <summary>
    /// With isPreLoad true, the call only makes sure the component exists and stores the callback.
    /// A later call with isPreLoad false sends the request.
    /// </summary>
    public void ArmUnitCodeData(Action<CommonCBData> callBack, bool isPreLoad)
    {
        // This reuses the single ArmUnitCodeData component if one is attached. Its URL and timeout
        // stay as they were set on first creation, and only the callback is replaced.
        ArmUnitCodeData _protocol = GetCodeProtocolComponent<ArmUnitCodeData>(callBack);

        // Example: a preload call stores callback A, and a later call with isPreLoad false stores
        // callback B and then sends. Because the stored callback is replaced, A has been
        // overwritten by the time the request goes out.
        if (!isPreLoad)
        {
            _protocol.SendRequest();
        }
    }
    public void TechCodeData(Action<CommonCBData> callBack, bool isPreLoad)
    {
    }

    /// <summary>
    /// This follows the same preload pattern as ArmUnitCodeData: one reused component, a replaced
    /// callback, and a send only when isPreLoad is false.
    /// </summary>
    public void QuestCodeData(Action<CommonCBData> callBack, bool isPreLoad)
    {
        QuestCodeData _protocol = GetCodeProtocolComponent<QuestCodeData>(callBack);

        if (!isPreLoad)
        {
            _protocol.SendRequest();
        }
    }

    public void ShopItemCodeData(Action<CommonCBData> callBack, bool isPreLoad)
    {
    }

    /// <summary>
    /// This follows the same preload pattern as ArmUnitCodeData, with one ManageInfoCodeData
    /// component shared by all calls.
    /// </summary>
    public void ManageInfoCodeData(Action<CommonCBData> callBack, bool isPreLoad)
    {
        ManageInfoCodeData _protocol = GetCodeProtocolComponent<ManageInfoCodeData>(callBack);

        if (!isPreLoad)
        {
            _protocol.SendRequest();
        }
    }

    /// <summary>
    /// This follows the same preload pattern as ArmUnitCodeData, with one VIPInfoCodeData component
    /// shared by all calls.
    /// </summary>
    public void VIPInfoCodeData(Action<CommonCBData> callBack, bool isPreLoad)
    {
        VIPInfoCodeData _protocol = GetCodeProtocolComponent<VIPInfoCodeData>(callBack);

        if (!isPreLoad)
        {
            _protocol.SendRequest();
        }
    }

    public void GuildCodeData(Action<CommonCBData> callBack, bool isPreLoad)
    {
    }

    public void FormatCodeData(Action<CommonCBData> callBack, bool isPreLoad)
    {
    }

    public void EventCodeData(Action<CommonCBData> callBack, bool isPreLoad)
    {
    }

    public void TerritoryList(Action<CommonCBData> callBack)
    {
    }

    public void TerritoryInfo(Action<CommonCBData> callBack)
    {
    }

    public void SetCurrentTerritory(long territoryID, Action<CommonCBData> callBack)
    {
    }

    public void CheckTerrKingdomType (Action<CommonCBData> callBack)
    {
    }

    public void SetPrimaryTerritory(long territoryID, Action<CommonCBData> callBack)
    {
    }

    /// <summary>
    /// This is a plain request: a new component with the current ServerUrl and RequestTimeout, sent
    /// immediately.
    /// </summary>
    public void LordInfo(Action<CommonCBData> callBack)
    {
        LordInfo _protocol = GetProtocolComponent<LordInfo>(callBack);
        _protocol.SendRequest();
    }

    public void NotifyInfo(GLEnum.CompleteType notifyType, Action<CommonCBData> callBack)
    {
    }

    public void TerrArmUnitList(long kingdomID, GLEnum.KingdomLandIndex landID, Action<CommonCBData> callBack)
    {
    }

    /// <summary>
    /// This is a plain request with no parameters. Each call attaches its own component.
    /// </summary>
    public void AllTradeInfo(Action<CommonCBData> callBack)
    {
        AllTradeInfo _protocol = GetProtocolComponent<AllTradeInfo>(callBack);
        _protocol.SendRequest();
    }

    public void TerritoryCrackList(Action<CommonCBData> callBack)
    {
    }

    public void SaveCurrUserInfoData()
    {
    }

    public void StartConstruction(GLEnum.TerritoryLandIndex landID, GLEnum.BuildingType buildingType, Action<CommonCBData> callBack)
    {
    }

    public void ImmediateConstruction(GLEnum.TerritoryLandIndex landID, DateTime startTime, long reqTime, Action<CommonCBData> callBack)
    {

    }

    public void DestroyConstruction(GLEnum.TerritoryLandIndex landID, GLEnum.BuildingType buildingType, Action<CommonCBData> callBack)
    {
    }

    public void CancelConstruction(GLEnum.TerritoryLandIndex landID, DateTime startTime, long reqTime, Action<CommonCBData> callBack)
    {
    }

    /// <summary>
    /// The start time and required time are passed through unconverted. Unlike ServerScoreUpload,
    /// no string formatting of the DateTime happens in this method.
    /// </summary>
    public void ReduceConstruction(GLEnum.TerritoryLandIndex landID, DateTime startTime, long reqTime, Action<CommonCBData> callBack)
    {
        Project.Network.Http.ReduceConstruction _protocol = GetProtocolComponent<Project.Network.Http.ReduceConstruction>(callBack);
        _protocol.m_LandID = landID;
        _protocol.m_StartTime = startTime;
        _protocol.m_ReqTime = reqTime;
        _protocol.SendRequest();
    }

    public void StartTechResearch(int techType, Action<CommonCBData> callBack)
    {
    }

    public void ImmediateResearch(int techType, DateTime startTime, long reqTime, Action<CommonCBData> callBack)
    {
    }

    public void TechInactivate(int techType, Action<CommonCBData> callBack)
    {
    }

    public void CancelTechResearch(int techType, DateTime startTime, long reqTime, Action<CommonCBData> callBack)
    {
    }

    public void DowngradeTech(int techType, Action<CommonCBData> callBack)
    {
    }

    /// <summary>
    /// This mirrors ReduceConstruction, with a tech type in place of the land ID. The DateTime and
    /// reqTime values are passed through as given.
    /// </summary>
    public void ReduceResearch(int techType, DateTime startTime, long reqTime, Action<CommonCBData> callBack)
    {
        Project.Network.Http.ReduceResearch _protocol = GetProtocolComponent<Project.Network.Http.ReduceResearch>(callBack);
        _protocol.m_TechType = techType;
        _protocol.m_StartTime = startTime;
        _protocol.m_ReqTime = reqTime;
        _protocol.SendRequest();
    }

    public void StartArmUnitDrill(int unitType, long drillCount, Action<CommonCBData> callBack)
    {
    }

    public void DeleteArmUnit(GLEnum.ArmUnitDeleteType deleteUnitType, int unitType, long unitCount, Action<CommonCBData> callBack)
    {
    }

    public void ImmediateDrill(int unitType, DateTime startTime, long reqTime, Action<CommonCBData> callBack)
    {
    }

    public void CancelArmUnitDrill(int unitType, DateTime startTime, long reqTime, Action<CommonCBData> callBack)
    {
    }

    public void ReduceDrill(int unitType, DateTime startTime, long reqTime, Action<CommonCBData> callBack)
    {
    }

    public void StartArmUnitHealing(int unitType, long healingCount, Action<CommonCBData> callBack)
    {
    }

    public void TerritoryLandInfo(GLEnum.TerritoryLandIndex landID, Action<CommonCBData> callBack)
    {
    }

    public void TerritoryTechInfo(int techType, Action<CommonCBData> callBack)
    {
    }

    public void TerritoryArmUnitInfo(int unitType, Action<CommonCBData> callBack)
    {
    }

    public void TerritoryHeroList(Action<CommonCBData> callBack)
    {
    }

    public void TerritoryDispatchList(Action<CommonCBData> callBack)
    {
    }

    public void TerritoryHeroListAll(Action<CommonCBData> callBack)
    {
    }

    public void TempleHeroList(Action<CommonCBData> callBack)
    {
    }

    public void UpdateTempleHeroList(GLEnum.TempleUpdateType updateType, Action<CommonCBData> callBack)
    {
    }

    /// <summary>
    /// The hero ID and hire type are copied to a new component. No check here stops two hire
    /// requests for the same hero from being sent together.
    /// </summary>
    public void HireTempleHero(int heroID, int hireType, Action<CommonCBData> callBack)
    {
        Project.Network.Http.HireTempleHero _protocol = GetProtocolComponent<Project.Network.Http.HireTempleHero>(callBack);
        _protocol.m_HeroID = heroID;
        _protocol.m_HireType = hireType;
        _protocol.SendRequest();
    }

    public void HireLordHero(long heroHiredID, Action<CommonCBData> callBack)
    {
    }

    public void DeleteTerritoryHero(long heroHiredID, Action<CommonCBData> callBack)
    {
    }

    public void UnionTerritoryHero(long targetHeroHiredID, List<long> unionHeroHiredIDList, Action<CommonCBData> callBack)
    {
    }

    public void ChangeLordHeroGreeting(string lordHeroGreeting, Action<CommonCBData> callBack)
    {
    }

    /// <summary>
    /// The type and step values are copied unchanged into a new reward component before it sends.
    /// </summary>
    public void RewardHeroGradeCollect(int type, int step, Action<CommonCBData> callBack)
    {
        Project.Network.Http.RewardHeroGradeCollect _protocol = GetProtocolComponent<Project.Network.Http.RewardHeroGradeCollect>(callBack);
        _protocol.m_Type = type;
        _protocol.m_Step = step;
        _protocol.SendRequest();
    }

    public void ChangeTempleHero(long targetHeroHiredID, Action<CommonCBData> callBack)
    {
    }

    public void HeroAttributeTransInfo(long targetHiredID, int targetSlotID, long transHiredID, int transSlotID, GLEnum.HeroAttrTransType transType, Action<CommonCBData> callBack)
    {
    }

    public void HeroAttributeTransmission(long targetHiredID, int targetSlotID, long transHiredID, int transSlotID, Action<CommonCBData> callBack)
    {
    }

    public void HeroAttributeTransCancel(Action<CommonCBData> callBack)
    {
    }

    public void DeployHeroArmUnitList(long heroHiredID, Dictionary<int, long> armUnitDict, Dictionary<int, long> unsetUnitDict, Action<CommonCBData> callBack)
    {
    }

    public void HeroStatReset(long heroHiredID, Action<CommonCBData> callBack)
    {
    }

    public void HeroSkillTransmission(long targetHiredID, int targetSloID, long transHiredID, int transSlotID, GLEnum.SkillTransPayType payType, Action<CommonCBData> callBack)
    {
    }

    /// <summary>
    /// This only needs the hired hero's ID, which is copied to a new component before sending.
    /// </summary>
    public void ReleaseHeroArmUnit(long heroHiredID, Action<CommonCBData> callBack)
    {
        Project.Network.Http.ReleaseHeroArmUnit _protocol = GetProtocolComponent<Project.Network.Http.ReleaseHeroArmUnit>(callBack);
        _protocol.m_HeroHiredID = heroHiredID;
        _protocol.SendRequest();
    }

    public void HeroDrill(long heroHiredID, int heroDrillCount, Action<CommonCBData> callBack)
    {
    }

    public void DeleteHeroSkillNotify(List<long> skillNotifyIDList, Action<CommonCBData> callBack)
    {
    }

    public void HeroLock(long hiredID, GLEnum.HeroLockType heroLockType, Action<CommonCBData> callBack)
    {
    }

    public void StartHeroHealing(long heroHiredID, int healType, Action<CommonCBData> callBack)
    {
    }

    public void ImmediateHealing(long heroHealingID, Action<CommonCBData> callBack)
    {
    }

    public void TerritoryHealingList(Action<CommonCBData> callBack)
    {
    }

    public void TerritoryNeighborList(Action<CommonCBData> callBack)
    {
    }

    public void TerritoryTradeList(Action<CommonCBData> callBack)
    {
    }

    /// <summary>
    /// The receiving territory's ID is the single request field, set on a new component per call.
    /// </summary>
    public void RequestTrade(long receivingTerritoryID, Action<CommonCBData> callBack)
    {
        Project.Network.Http.RequestTrade _protocol = GetProtocolComponent<Project.Network.Http.RequestTrade>(callBack);
        _protocol.m_ReceivingTerritoryID = receivingTerritoryID;
        _protocol.SendRequest();
    }

    /// <summary>
    /// The trade ID is copied to a new component. Repeated calls with the same ID each send their
    /// own request.
    /// </summary>
    public void ReceiveTrade(long tradeID, Action<CommonCBData> callBack)
    {
        Project.Network.Http.ReceiveTrade _protocol = GetProtocolComponent<Project.Network.Http.ReceiveTrade>(callBack);
        _protocol.m_TradeID = tradeID;
        _protocol.SendRequest();
    }

    public void ImmediateTrade(long tradeID, Action<CommonCBData> callBack)
    {
    }

    public void CancelTrade(long tradeID, Action<CommonCBData> callBack)
    {
    }

    /// <summary>
    /// This has the same shape as ReceiveTrade: one trade ID on a new component, sent immediately.
    /// </summary>
    public void QuickSaleTrade(long tradeID, Action<CommonCBData> callBack)
    {
        Project.Network.Http.QuickSaleTrade _protocol = GetProtocolComponent<Project.Network.Http.QuickSaleTrade>(callBack);
        _protocol.m_TradeID = tradeID;
        _protocol.SendRequest();
    }

    public void TradePromotionList(long index, Action<CommonCBData> callBack)
    {
    }

    public void CollectTradeGoldCount(long tradeGoldCount, Action<CommonCBData> callBack)
    {
    }

    public void TerrTradeStatusList(Action<CommonCBData> callBack)
    {
    }

    public void TerrAllTrade(Action<CommonCBData> callBack)
    {
    }

    public void TerritoryItemUsingList(Action<CommonCBData> callBack)
    {
    }

    public void HeroItemDelete(long hiredID, int deleteType, Dictionary<long, int> deleteItemDict, Action<CommonCBData> callBack)
    {
    }

    public void HeroItemEnchant(long hiredID, int enchantType, long itemGainedID, Action<CommonCBData> callBack)
    {
    }

    public void HeroItemBreak(long hiredID, int breakType, List<long> itemGainedIDList, Action<CommonCBData> callBack)
    {
    }

    public void HeroItemLook(List<long> itemGainedIDList, Action<CommonCBData> callBack)
    {
    }

    public void HeroCorpsAssign(long corpsID, long masterHiredID, int corpsFlagID, int formationID, Dictionary<int, long> corpsHeroDict, Action<CommonCBData> callBack)
    {
    }

    public void HeroBuildingDeploy(GLEnum.TerritoryLandIndex landID, long heroHiredID, Action<CommonCBData> callBack)
    {
    }

    public void HeroPatrolDeploy(bool isDeploy, List<long> hiredIDList, Action<CommonCBData> callBack)
    {
    }

    public void TerritoryReport(Action<CommonCBData> callBack)
    {
    }

    public void HeroTrainingDeploy(long heroHiredID, Action<CommonCBData> callBack)
    {
    }

    public void TerritoryETCFunction(GLEnum.FuncType funcType, Dictionary<string, object> funcValue, Action<CommonCBData> callBack)
    {
    }

    public void SetShrineTaxRate(float taxRate, Action<CommonCBData> callBack)
    {
    }

    public void SetShrineNotice(string notice, Action<CommonCBData> callBack)
    {
    }

    public void SetShrineMessage(string message, Action<CommonCBData> callBack)
    {
    }

    public void ShrineMessageInfo(Action<CommonCBData> callBack)
    {
    }

    public void ShrineMessageDelay(Action<CommonCBData> callBack)
    {
    }

    public void ShrineMessageDelete(Action<CommonCBData> callBack)
    {
    }

    public void ShrineMessageChange(string message, Action<CommonCBData> callBack)
    {
    }

    public void ShrineTradeTaxList(Action<CommonCBData> callBack)
    {
    }

    public void ShrineTradeTaxReceive(long taxTerritoryID, Action<CommonCBData> callBack)
    {
    }

    public void ShrineQuestList(Action<CommonCBData> callBack)
    {
    }

    public void ShrineQuestProgressOrder(long orderedID, Action<CommonCBData> callBack)
    {
    }

    public void ShrineQuestProgressEnd(long orderedID, Action<CommonCBData> callBack)
    {
    }

    public void ShrineExplorationList(Action<CommonCBData> callBack)
    {
    }

    public void ShrineExplorationInvite(int inviteType, long explorationID, List<long> inviteUserIDList, Action<CommonCBData> callBack)
    {
    }

    public void ShrineExpInvitationApprove(long explorationID, long hiredID, bool isApproveFlag, bool isHeroMasterFlag, Action<CommonCBData> callBack)
    {
    }

    public void ShrineExpMemberDelete(long explorationID, bool shrineOwnerFlag, List<long> hiredIDList, Action<CommonCBData> callBack)
    {
    }

    public void ShrineExplorationStart(long explorationID, Action<CommonCBData> callBack)
    {
    }

    public void ShrineExplorationReward(long explorationID, Action<CommonCBData> callBack)
    {
    }

    public void ShrineExplorationCancel(long explorationID, Action<CommonCBData> callBack)
    {
    }

    public void KingdomActionList(Action<CommonCBData> callBack)
    {
    }

    public void KingdomActionInfo(long actionID, Action<CommonCBData> callBack)
    {
    }

    public void KingdomActionCheck(Action<CommonCBData> callBack, bool isForced)
    {
    }

    public void KingdomActionBack(long actionID, Action<CommonCBData> callBack)
    {
    }

    public void KingdomActionCancel(long actionID, Action<CommonCBData> callBack)
    {
    }

    public void KingdomShrineCorpsCall(long kingdomID, GLEnum.KingdomLandIndex landID, Action<CommonCBData> callBack)
    {
    }

    public void KingdomActionInactivate(long actionID, Action<CommonCBData> callBack)
    {
    }

    public void KingdomInfo(long kingdomID, Action<CommonCBData> callBack)
    {
    }

    public void KingdomLandList(long kingdomID, GLEnum.KingdomLandIndex landID, Action<CommonCBData> callBack)
    {
    }

    public void KingdomLandList(long kingdomID, List<GLEnum.KingdomLandIndex> landIDList, Action<CommonCBData> callBack)
    {
    }

    public void KingdomAddrInfo(int worldAddress, long kingdomAddress, Action<CommonCBData> callBack)
    {
    }

    public void KingdomLandVilInfo(long kingdomID, GLEnum.KingdomLandIndex landID, Action<CommonCBData> callBack)
    {
    }

    public void KingdomVilAbandon(long kingdomID, GLEnum.KingdomLandIndex landID, Action<CommonCBData> callBack)
    {
    }

    public void KingdomTerrAbandon(long kingdomID, GLEnum.KingdomLandIndex landID, Action<CommonCBData> callBack)
    {
    }

    public void KingdomShrineAbandon(long kingdomID, GLEnum.KingdomLandIndex landID, Action<CommonCBData> callBack)
    {
    }

    public void KingdomShrineActReset(Action<CommonCBData> callBack)
    {
    }

    public void KingdomSettleActReset(Action<CommonCBData> callBack)
    {
    }

    public void DispatchedHeroCapture(long ActionID, List<long> HiredIDList, Action<CommonCBData> callBack)
    {
    }

    public void DispatchedHeroCaptureInfo(long ActionID, long HiredID, Action<CommonCBData> callBack)
    {
    }

    public void WorldKingdomList(int worldID, int countPerPage, long pageIndex, Action<CommonCBData> callBack)
    {
    }

    public void WorldAddrKingdomList(int worldAddress, int countPerPage, long pageIndex, Action<CommonCBData> callBack)
    {
    }

    /// <summary>
    /// This is a plain request with no parameters, built by the ordinary factory.
    /// </summary>
    public void QuestList(Action<CommonCBData> callBack)
    {
        QuestList _protocol = GetProtocolComponent<QuestList>(callBack);
        _protocol.SendRequest();
    }

    public void QuestInfo(long orderedID, Action<CommonCBData> callBack)
    {
        // This writes to Unity's error log on every call, before the request is built.
        Debug.LogError("DEV_ HttpNetworkManager > QuestInfo");
        QuestInfo _protocol = GetProtocolComponent<QuestInfo>(callBack);
        _protocol.m_OrderedID = orderedID;
        _protocol.SendRequest();
    }

    /// <summary>
    /// This is a plain request with no parameters. Every call adds its own QuestCount component.
    /// </summary>
    public void QuestCount(Action<CommonCBData> callBack)
    {
        QuestCount _protocol = GetProtocolComponent<QuestCount>(callBack);
        _protocol.SendRequest();
    }

    /// <summary>
    /// The ordered ID and progress type are both set before SendRequest, and neither is validated
    /// here.
    /// </summary>
    public void QuestProgressOrder(long orderedID, GLEnum.QuestProgressType progressType, Action<CommonCBData> callBack)
    {
        QuestProgressOrder _protocol = GetProtocolComponent<QuestProgressOrder>(callBack);
        _protocol.m_OrderedID = orderedID;
        _protocol.m_QuestProgressType = progressType;
        _protocol.SendRequest();
    }

    public void QuestProgressEnd(long orderedID, Action<CommonCBData> callBack)
    {
        // This writes to Unity's error log on every call, before the request is built.
        Debug.LogError("DEV_ HttpNetworkManager > QuestProgressEnd");
        QuestProgressEnd _protocol = GetProtocolComponent<QuestProgressEnd>(callBack);
        _protocol.m_OrderedID = orderedID;
        _protocol.SendRequest();
    }

	// VN List
    public void VisualNovelLogList(int visualNovelID, Action<CommonCBData> callBack)
    {
        // The visual novel ID is the only request field. Each call attaches a new component.
        Project.Network.Http.VisualNovelLogList _protocol = GetProtocolComponent<Project.Network.Http.VisualNovelLogList>(callBack);
        _protocol.m_VisualNovelID = visualNovelID;
        _protocol.SendRequest();
    }
    public void VisualNovelSceneDataList(int visualNovelID, Action<CommonCBData> callBack)
    {
        // This has the same shape as VisualNovelLogList, using a different protocol type.
        Project.Network.Http.VisualNovelSceneDataList _protocol = GetProtocolComponent<Project.Network.Http.VisualNovelSceneDataList>(callBack);
        _protocol.m_VisualNovelID = visualNovelID;
        _protocol.SendRequest();
    }

    /// <summary>
    /// The scene ID is stored in m_SceneID, and the branch node ID is passed unchanged.
    /// </summary>
    public void VisualNovelSceneLog(int visualNovelSceneID, int branchNodeID, Action<CommonCBData> callBack)
    {
        Project.Network.Http.VisualNovelSceneLog _protocol = GetProtocolComponent<Project.Network.Http.VisualNovelSceneLog>(callBack);
        _protocol.m_SceneID = visualNovelSceneID;
        _protocol.m_BranchNodeID = branchNodeID; 
        _protocol.SendRequest();
    }

    public void VNChangeNickName(int visualNovelSceneID, string nickName, Action<CommonCBData> callBack)
    {
        // The nickname string is passed as given, with no length or null check in this method.
        Project.Network.Http.VNChangeNickName _protocol = GetProtocolComponent<Project.Network.Http.VNChangeNickName>(callBack);
        _protocol.m_SceneID = visualNovelSceneID;
        _protocol.m_NickName = nickName;
        _protocol.SendRequest();
    }
    public void VNChangeTerrName(int visualNovelSceneID, string territoryName, Action<CommonCBData> callBack)
    {
        // The territory name is passed as given, with no trimming or null check in this method.
        Project.Network.Http.VNChangeTerrName _protocol = GetProtocolComponent<Project.Network.Http.VNChangeTerrName>(callBack);
        _protocol.m_SceneID = visualNovelSceneID;
        _protocol.m_TerritoryName = territoryName ;
        _protocol.SendRequest();
    }
    public void VNChangeUserSymbol(int visualNovelSceneID, int markID, int markColorID, int flagID, int flagColorID, Action<CommonCBData> callBack)
    {
        // All four symbol IDs, for the mark, the mark color, the flag and the flag color, are
        // copied unchanged with the scene ID.
        Project.Network.Http.VNChangeUserSymbol _protocol = GetProtocolComponent<Project.Network.Http.VNChangeUserSymbol>(callBack);
        _protocol.m_SceneID = visualNovelSceneID;
        _protocol.m_MarkID = markID;
        _protocol.m_MarkColorID = markColorID;
        _protocol.m_FlagID = flagID;
        _protocol.m_FlagColorID = flagColorID;
        _protocol.SendRequest();
    }
    public void HeroCommentList(int heroID, long pageIndex, Action<CommonCBData> callBack)
    {
    }

    public void HeroComment(int heroID, string contents, Action<CommonCBData> callBack)
    {
    }

    public void HeroCommentDelete(long commentID, Action<CommonCBData> callBack)
    {
    }

    public void HeroCommentAction(long commentID, GLEnum.HeroCommentActionType actionType, Action<CommonCBData> callBack)
    {
    }

    public void UserRankingList(GLEnum.RankingType rankingType, long pageIndex, Action<CommonCBData> callBack)
    {
    }

    public void KakaoInvitationList(Action<CommonCBData> callBack)
    {
    }

    public void KakaoInviteFriends(List<string> inviteFriendIDList, List<string> inviteBlockFriendIDList, List<string> inviteAlreadyFriendIDList, Action<CommonCBData> callBack)
    {
    }

	/// <summary>
	/// 광고보상 정보호출
	/// </summary>
	/// <param name="callBack"></param>
    public void AdvertisementRewardInfo (Action<CommonCBData> callBack)
    {
        // This is a plain request with no parameters. A new component is added and sent on every
        // call.
        AdvertisementRewardInfo _protocol = GetProtocolComponent<AdvertisementRewardInfo>(callBack);
        _protocol.SendRequest();
    }

	/// <summary>
	/// 광고보상 지급 보내기
	/// </summary>
	/// <param name="callBack"></param>
    public void AdvertisementRewardReceive (Action<CommonCBData> callBack)
    {
        // This is a plain request with no parameters. Repeated calls each attach and send their
        // own component.
        AdvertisementRewardReceive _protocol = GetProtocolComponent<AdvertisementRewardReceive>(callBack);
        _protocol.SendRequest();
    }

    public void MessageCount(Action<CommonCBData> callBack)
    {
    }

    public void MessageList(long pageIndex, GLEnum.MessageGroupType messageGroupType, GLEnum.NormalMessageType normalMessageType, Action<CommonCBData> callBack)
    {
    }

    public void MessageDetailInfo(long messageID, int messageKeepFlag, Action<CommonCBData> callBack)
    {
    }

    public void MessageGift(long messageID, int messageKeepFlag, Action<CommonCBData> callBack)
    {
    }

    public void MessageGiftResell(long messageID, int messageKeepFlag, Action<CommonCBData> callBack)
    {
    }

    public void MessageBattleLogInfo(long logID, int messageKeepFlag, GLEnum.BattleResultType result, Action<CommonCBData> callBack)
    {
    }

    public void MessageSend(string targetNickName, string title, string contents, Action<CommonCBData> callBack)
    {
    }

    public void MessageDelete(List<long> messageIDList, int messageKeepFlag, Action<CommonCBData> callBack)
    {
    }

    public void MessageKeepList(Action<CommonCBData> callBack)
    {
    }

    public void MessageKeep(long messageID, Action<CommonCBData> callBack)
    {
    }

    public void MessageForwarding(int targetType, string targetValue, long messageID, int messageKeepFlag, Action<CommonCBData> callBack)
    {
    }

    public void GuildList(long pageIndex, Action<CommonCBData> callBack)
    {
    }

    public void MyGuildInfo(Action<CommonCBData> callBack)
    {
    }

    public void GuildSearchList(string guildName, Action<CommonCBData> callBack)
    {
    }

    public void GuildMemberList(long pageIndex, Action<CommonCBData> callBack)
    {
    }

    public void GuildMemberMgrList(long pageIndex, Action<CommonCBData> callBack)
    {
    }

    public void GuildRequestList(long pageIndex, Action<CommonCBData> callBack)
    {
    }

    public void GuildInvitationList(long pageIndex, Action<CommonCBData> callBack)
    {
    }

    public void GuildInfo(long guildID, Action<CommonCBData> callBack)
    {
    }

    public void GuildBuildingList(Action<CommonCBData> callBack)
    {
    }

    public void GuildBlockUserList(Action<CommonCBData> callBack)
    {
    }

    public void GuildDiplomacyList(long guildID, bool isSlave, Action<CommonCBData> callBack)
    {
    }

    public void GuildDiplomacyReqList(Action<CommonCBData> callBack)
    {
    }

    public void GuildAllianceInfo(long sGuildID, long dGuildID, Action<CommonCBData> callBack)
    {
    }

    public void GuildTradeTaxList(Action<CommonCBData> callBack)
    {
    }

    public void GuildStartConstruction(int buildingType, int buildingCount, Action<CommonCBData> callBack)
    {
    }

    public void GuildImmediateConst(int buildingType, Action<CommonCBData> callBack)
    {
    }

    public void GuildBuildingActivate(int buildingType, Action<CommonCBData> callBack)
    {
    }

    public void GuildActiveBuildingReset(Action<CommonCBData> callBack)
    {
    }

    public void GuildShrinePeriodSet(int buildingType, int usingPeriod, Action<CommonCBData> callBack)
    {
    }

    public void GuildShrineCountChange(int buildingType, int buildingCount, Action<CommonCBData> callBack)
    {
    }

    public void GuildShrineBuildingReset(int resetType, Action<CommonCBData> callBack)
    {
    }

    public void GuildBankruptcy(Action<CommonCBData> callBack)
    {
    }

    public void CreateGuild(string guildName, string description, int markID, Action<CommonCBData> callBack)
    {
    }

    public void GuildRequestJoin(long guildID, Action<CommonCBData> callBack)
    {
    }

    public void GuildCancelJoin(Action<CommonCBData> callBack)
    {
    }

    public void GuildJoinApprove(long memberUserID, Action<CommonCBData> callBack)
    {
    }

    public void GuildJoinRefuse(long memberUserID, Action<CommonCBData> callBack)
    {
    }

    public void GuildLeave(Action<CommonCBData> callBack)
    {
    }

    public void GuildForceLeave(long memberUserID, Action<CommonCBData> callBack)
    {
    }

    public void GuildMessageSend(long targetGuildID, string title, string contents, Action<CommonCBData> callBack)
    {
    }

    public void GuildChangeDesc(string description, Action<CommonCBData> callBack)
    {
    }

    public void GuildChangeNotice(string notice, Action<CommonCBData> callBack)
    {
    }

    public void GuildMasterDelegate(long memberUserID, Action<CommonCBData> callBack)
    {
    }

    public void GuildAuthorityResign(Action<CommonCBData> callBack)
    {
    }

    public void GuildBuyMark(int guildMarkID, Action<CommonCBData> callBack)
    {
    }

    public void GuildChangeMark(int guildMarkID, Action<CommonCBData> callBack)
    {
    }

    public void GuildChangeName(string guildName, Action<CommonCBData> callBack)
    {
    }

    public void GuildDelete(Action<CommonCBData> callBack)
    {
    }

    public void GuildAuthorityAppoint(long memberUserID, int authorityID, string authorityName, Action<CommonCBData> callBack)
    {
    }

    public void GuildChangeJoin(bool isJoin, Action<CommonCBData> callBack)
    {
    }

    public void GuildInviteMember(string nickName, Action<CommonCBData> callBack)
    {
    }

    public void GuildInviteCancel(long memberUserID, Action<CommonCBData> callBack)
    {
    }

    public void GuildInviteApprove(long guildID, Action<CommonCBData> callBack)
    {
    }

    public void GuildInviteRefuse(long guildID, Action<CommonCBData> callBack)
    {
    }

    public void GuildAuthorityDismiss(long memberUserID, Action<CommonCBData> callBack)
    {
    }

    public void GuildBlockUser(string nickName, Action<CommonCBData> callBack)
    {
    }

    public void GuildDeleteBlockUser(long blockUserID, Action<CommonCBData> callBack)
    {
    }

    public void GuildDiplomacyRequest(long guildID, GLEnum.GuildDiplomacyReqType type, Action<CommonCBData> callBack)
    {
    }

    public void GuildDiplomacyDelete(long guildID, GLEnum.GuildDiplomacyReqType type, Action<CommonCBData> callBack)
    {
    }

    public void GuildDiplomacyApprove(GLEnum.GuildDiplomacyStatus diplomacyStatus, long guildID, bool approveFlag, Action<CommonCBData> callBack)
    {
    }

    public void GuildChooseAlliance(long sGuildID, long dGuildID, GLEnum.WarPosition allianceFlag, Action<CommonCBData> callBack)
    {
    }

    public void GuildReceiveTradeTax(long guildID, Action<CommonCBData> callBack)
    {
    }

    public void GuildQuestList(Action<CommonCBData> callBack)
    {
    }

    public void GuildQuestProgressOrder(long orderedID, GLEnum.GuildQuestProgressType progressType, Action<CommonCBData> callBack)
    {
    }

    public void GuildQuestProgressEnd(long orderedID, Action<CommonCBData> callBack)
    {
    }

    public void GuildQuestReset(int questID, Action<CommonCBData> callBack)
    {
    }

    public void FamilyList(int startIndex, int pageIndex, Action<CommonCBData> callBack)
    {
    }

    public void FamilyMgrList(int pageIndex, Action<CommonCBData> callBack)
    {
    }

    public void FamilyMgrReqList(int pageIndex, Action<CommonCBData> callBack)
    {
    }

    public void FamilyRequest(string lordName, Action<CommonCBData> callBack)
    {
    }

    public void FamilyApprove(long familyID, Action<CommonCBData> callBack)
    {
    }

    public void FamilyRefuse(long familyID, Action<CommonCBData> callBack)
    {
    }

    public void FamilyDelete(List<long> familyIDList, Action<CommonCBData> callBack)
    {
    }

    public void FamilyBonusDiaReceive(long familyID, Action<CommonCBData> callBack)
    {
    }

    public void FamilyRequestCancel(long familyID, Action<CommonCBData> callBack)
    {
    }

    public void FamilyMessageSend(string title, string contents, Action<CommonCBData> callBack)
    {
    }

    public void ChatSendMessage(string chatChannel, long lastMessageID, string nickName, string country, string contents, Action<CommonCBData> callBack)
    {
    }

    public void ChatUserInfo(string nickName, Action<CommonCBData> callBack)
    {
    }

    public void ChatConfigData(Action<CommonCBData> callBack)
    {
    }

    /// <summary>
    /// This returns the code-data component of type T, creating it at most once per type. On
    /// creation it copies the current ServerUrl and CodeDataRequestTimeout. On every call it
    /// replaces the callback, and the caller decides whether to send.
    /// </summary>
    protected T GetCodeProtocolComponent<T>(Action<CommonCBData> callBack)
        where T : CTProtocolBase
    {
        T _protocol = m_ProtocolObj.GetComponent<T>();
        // Unity's overloaded == also treats a destroyed component as null. If an earlier component
        // of this type was destroyed, a new one is added and configured with the current settings.
        if (_protocol == null)
        {
            _protocol = m_ProtocolObj.AddComponent<T>();
            _protocol.m_NetworkMgr = this;
            _protocol.m_URL = m_ServerURL;
            _protocol.m_RequestTimeout = m_CodeDataRequestTimeout;
        }
        // This line runs on every call, so the most recent caller's callback is the only one kept.
        _protocol.m_CallBack = callBack;

        return _protocol;
    }

    /// <summary>
    /// This adds a new component of type T on every call, because Unity allows several components
    /// of the same type on one GameObject. Concurrent requests of one type therefore each keep
    /// their own URL, timeout and callback. The guarded methods' GetComponent check returns the
    /// first such component.
    /// </summary>
    protected T GetProtocolComponent<T>(Action<CommonCBData> callBack)
        where T : ProtocolBase
    {
        // The URL and timeout are copied from the manager at this moment. Later changes to
        // ServerUrl or RequestTimeout do not reach this instance.
        T _protocol = m_ProtocolObj.AddComponent<T>();
        _protocol.m_NetworkMgr = this;
        _protocol.m_URL = m_ServerURL;
        _protocol.m_RequestTimeout = m_RequestTimeout;
        _protocol.m_CallBack = callBack;

        return _protocol;
    }

    /// <summary>
    /// This matches GetProtocolComponent except that the base address is m_ChatURL, copied at
    /// creation like the other settings.
    /// </summary>
    protected T GetChattingProtocolComponent<T>(Action<CommonCBData> callBack)
        where T : ProtocolBase
    {
        T _protocol = m_ProtocolObj.AddComponent<T>();
        _protocol.m_NetworkMgr = this;
        _protocol.m_URL = m_ChatURL;
        _protocol.m_RequestTimeout = m_RequestTimeout;
        _protocol.m_CallBack = callBack;

        return _protocol;
    }

    public void TerritoryInfoRefresh(Action<CommonCBData> callBack)
    {
    }
}
#endregion HTTP Network Manager
