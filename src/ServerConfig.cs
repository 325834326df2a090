/*
 * Turns a parsed server-list payload into ServerData objects keyed by server ID, and answers
 * lookups that mostly hide inactive servers. SetServerData throws away the previous map and
 * rebuilds it from the "ServerList" entries. Each ServerData constructor reads connection, timeout
 * and maintenance fields only when the entry's Active flag is positive. ServerName is resolved
 * against the current language on every read, and NoticeMessage combines the localized maintenance
 * status with its time range. GetServerData and ServerDataList filter out inactive servers, but
 * GetServerName does not.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

public class ServerConfig
{
    #region struct
    /// <summary>
    /// 서버의 데이터를 파싱하여 저장하는 클래스
    /// </summary>
    public class ServerData : IComparable<ServerData>
    {
        private string m_ServerDefName;                                             //언어별 서버명이 없을 경우 사용

        private Dictionary<SystemLanguage, string> m_ServerNamesDict;               //서버명은 다국어

        private string FileServerUrl;                                               //리소스 서버

        private string BundlePath;                                                  //번들 경로

        private string VideoPath;                                                   //동영상 경로
       
        /// <summary>
        /// Every entry gets ID, names and order. For an inactive entry the URL, timeout, login and
        /// state properties keep their defaults: null strings, zero numbers, the zero ServerState
        /// and default(DateTime).
        /// </summary>
        public ServerData(Dictionary<string, object> dataDict)
        {
            m_ServerNamesDict = new Dictionary<SystemLanguage, string>();

            ActiveServer = JsonUtil.GetIntValue(dataDict, "Active") > 0;
            ServerID = JsonUtil.GetIntValue(dataDict, "ServerID");
            m_ServerDefName = JsonUtil.GetStringValue(dataDict, "ServerName");

            List<object> serverNameList = JsonUtil.GetListValue(dataDict, "ServerNames");
            foreach (var serverNames in serverNameList)
            {
                Dictionary<string,object> dict = serverNames as Dictionary<string, object>;
                foreach (var key in dict.Keys)
                {
                    // Each key must be an exact SystemLanguage member name, or Enum.Parse in
                    // AddServerName throws. The same language appearing twice across entries makes
                    // Dictionary.Add throw.
                    AddServerName(key, JsonUtil.GetStringValue(dict,key));
                }                
            }

            ServerOrder = JsonUtil.GetIntValue(dataDict, "ServerOrder");

            if (ActiveServer)
            {
                ServerUrl = JsonUtil.GetStringValue(dataDict, "ServerUrl");
                ChatServerUrl = JsonUtil.GetStringValue(dataDict, "ChatServerUrl");
                FileServerUrl = JsonUtil.GetStringValue(dataDict, "FileServerUrl");
                BundlePath = JsonUtil.GetStringValue(dataDict, "BundlePath");
                VideoPath = JsonUtil.GetStringValue(dataDict, "VideoPath");
                Ping = JsonUtil.GetStringValue(dataDict, "Ping");
                BundleMaxSize = JsonUtil.GetLongValue(dataDict, "BundleMaxAvailableSize");
                CodeDataRequestTimeout = JsonUtil.GetIntValue(dataDict, "CodeDataReqTimeout");
                RequestTimeout = JsonUtil.GetIntValue(dataDict, "RequestTimeout");
                SupportLoginType = JsonUtil.GetIntValue(dataDict, "SupportLoginType");
                // A missing key falls back to 0, so only a nonzero value marks the server as new.
                IsNewServer = JsonUtil.GetIntValue(dataDict, "NewServer", 0) == 0 ? false : true;

                ServerState = (GLEnum.ServerState)JsonUtil.GetIntValue(dataDict, "ServerState");

                // The comparison uses the enum's underlying integers, so every state numbered
                // above Normal counts as maintenance. For other states StateStartTime stays
                // default(DateTime) and StateDurationTime stays 0.
                if (ServerState > GLEnum.ServerState.Normal)
                {
                    StateStartTime = GL.Inst.TimeMgr.ParseExact(JsonUtil.GetStringValue(dataDict, "StateStartTime"));
                    StateDurationTime = JsonUtil.GetLongValue(dataDict, "StateDurationTime");
                }
            }

        }

        public bool ActiveServer { get; private set; }

        public int ServerID { get; private set; }
        
        public string ServerName
        {
            get
            {
                // The language is read on each access, so a language change shows up without
                // re-parsing the server list.
                SystemLanguage curLang = DM.Inst.ConfigData.LanguageCode;
                
                if (m_ServerNamesDict.ContainsKey(curLang))
                {
                    return m_ServerNamesDict[curLang];
                }

                return m_ServerDefName;
            }
        }

        public int ServerOrder { get; private set; }
        
        /// <summary>
        /// 게임 서버에 대한 Url
        /// </summary>
        public string ServerUrl { get; private set; }

        public string ChatServerUrl { get; private set; }
        /// <summary>
        /// The two parts are joined as they are with no separator, so the configured values must
        /// already include any slash needed between them.
        /// </summary>
        public string BundleUrl { get { return FileServerUrl + BundlePath; } }
        public string VideoUrl { get { return FileServerUrl + VideoPath; } }
        public string Ping { get;private set; }
        public long BundleMaxSize { get; private set; }
        public int CodeDataRequestTimeout { get; private set; }
        public int RequestTimeout { get; private set; }
        public int SupportLoginType { get; private set; }

        public GLEnum.ServerState ServerState { get; private set; }
        public DateTime StateStartTime { get; private set; }
        public long StateDurationTime { get; private set; }
        // 신규 서버 만들고 사용함 : 2020.05.06
        public bool IsNewServer { get; private set; }

        /// <summary>
        /// 상태 종료 시간
        /// </summary>
        public DateTime StateEndTime { get {return StateStartTime.AddSeconds(StateDurationTime);} }

        /// <summary>
        /// 메인에서 출력할 서버 상태에 대한 메시지
        /// </summary>
        public string NoticeMessage { get { return GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.Server_Status_Message, new object[] { ServerName, GetServerStatusText() }) + GetStateTimeText(); } }

        /// <summary>
        /// Treats SupportLoginType as a bit mask indexed by the login type's integer value.
        /// Example: a mask of 5 (binary 101) makes type value 2 supported, since 5&gt;&gt;2 gives
        /// 1, and type value 1 unsupported, since 5&gt;&gt;1 gives 2 and the low bit is 0.
        /// </summary>
        public bool IsSupportLoginType(GLEnum.LoginType loginType)
        {
            int lType = (int)loginType;

            return ((SupportLoginType >> lType) & 0x1) == 1;
        }

        private void AddServerName(string serverLang, string serverName)
        {
            SystemLanguage lang = (SystemLanguage)Enum.Parse(typeof(SystemLanguage), serverLang);
            m_ServerNamesDict.Add(lang, serverName);
        }

        /// <summary>
        /// A duration of 0 is shown as open-ended, with the start time followed by "~". Otherwise
        /// the end is the start plus the duration in seconds. For example, a 3600 duration renders
        /// a window one hour long.
        /// </summary>
        private string GetStateTimeText()
        {
            if (StateDurationTime == 0)
            {
                return string.Format("[{0}]~", GL.Inst.TimeMgr.DateTimeShortString(StateStartTime));
            }
            else
            {
                return string.Format("[{0}]~[{1}]", GL.Inst.TimeMgr.DateTimeShortString(StateStartTime), GL.Inst.TimeMgr.DateTimeShortString(StateEndTime));
            }
        }

        private string GetServerStatusText()
        {
            // The initial value is overwritten in each listed case. Normal and any unlisted state
            // return an empty string, so the notice has no status text.
            GLEnum.ButtonStringType statusText = GLEnum.ButtonStringType.Maintenance;

            switch (ServerState)
            {
                case GLEnum.ServerState.Maintenance: statusText = GLEnum.ButtonStringType.Maintenance; break;
                case GLEnum.ServerState.Routine: statusText = GLEnum.ButtonStringType.Maintenance_Routine; break;
                case GLEnum.ServerState.Temporary: statusText = GLEnum.ButtonStringType.Maintenance_Temporary; break;
                case GLEnum.ServerState.Emergency: statusText = GLEnum.ButtonStringType.Maintenance_Emergency; break;
                case GLEnum.ServerState.Extension: statusText = GLEnum.ButtonStringType.Maintenance_Extension; break;
                case GLEnum.ServerState.Earthquake: statusText = GLEnum.ButtonStringType.Maintenance_Earthquake; break;
                case GLEnum.ServerState.Backup: statusText = GLEnum.ButtonStringType.Maintenance_Backup; break;
                default: return string.Empty;
            }

            return GL.Inst.LocalStringMgr.GetButtonString(statusText);

        }

        /// <summary>
        /// Sorting a list with this comparison orders servers by ascending ServerOrder, and equal
        /// orders compare as equal. A null argument throws because other.ServerOrder is
        /// dereferenced.
        /// </summary>
        public int CompareTo(ServerData other)
        {
            return ServerOrder.CompareTo(other.ServerOrder);
        }
    }

    /// <summary>
    /// 서버를 표시하기 위한 정보
    /// </summary>
    public class ServerDescData
    {
        /// <summary>
        /// Plain display holder with values set once at construction. Nothing else in this class
        /// uses it.
        /// </summary>
        public ServerDescData(string icon, string name, string desc)
        {
            IconName = icon;
            ServerName = name;
            ServerDesc = desc;
        }
        public string IconName { get; private set; }
        public string ServerName { get; private set; }
        public string ServerDesc { get; private set; }
    }
    #endregion

    /// <summary>
    /// Holds both active and inactive servers. Filtering happens in the accessors.
    /// </summary>
    private Dictionary<int,ServerData> m_ServerDataDict;

    public ServerConfig()
    {
        m_ServerDataDict = new Dictionary<int, ServerData>();
    }

    /// <summary>
    /// 서버리스트를 획득한다.(서비스 중인 서버만 제공한다)
    /// </summary>
    public List<ServerData> ServerDataList
    {
        get
        {
            // A new list is built on each read, in dictionary enumeration order rather than
            // ServerOrder. Callers can apply List.Sort, which uses CompareTo.
            List<ServerData> serverList = new List<ServerData>();

            foreach (var server in m_ServerDataDict.Values)
            {
                if (server.ActiveServer)
                {
                    serverList.Add(server);
                }
            }
           
            return serverList;
        }
    }

    #region public
    public ServerData GetServerData(int serverID)
    {
        ServerData retServer = null;

        // TryGetValue leaves retServer null for an unknown ID, so unknown and inactive servers
        // both produce null.
        m_ServerDataDict.TryGetValue(serverID, out retServer);

        //서비스 중인 서버만 반환
        if (retServer != null && retServer.ActiveServer == false)
        {
            retServer = null;
        }

        return retServer;
    }

    /// <summary>
    /// Unlike GetServerData, this returns names for inactive servers too. Only an unknown ID gives
    /// an empty string.
    /// </summary>
    public string GetServerName(int serverID)
    {
        if (m_ServerDataDict.ContainsKey(serverID))
        {
            ServerData sData = m_ServerDataDict[serverID];
            return sData.ServerName;
        }

        return string.Empty;
    }

    public void SetServerData(Dictionary<string, object> dataDict)
    {
        // Clearing first makes each call a full replacement. If a later entry throws, the map is
        // left holding only the entries parsed before the failure.
        m_ServerDataDict.Clear();
        List<object> serverDatas = JsonUtil.GetListValue(dataDict, "ServerList");

        // The typed loop variable casts each element, so a list element that is not a dictionary
        // throws InvalidCastException.
        foreach (Dictionary<string, object> serverData in serverDatas)
        {
            ServerData sData = new ServerData(serverData);
            // Two entries with the same ServerID make Add throw ArgumentException, and parsing
            // stops at that point.
            m_ServerDataDict.Add(sData.ServerID, sData);
        }
    }      
    #endregion
}
