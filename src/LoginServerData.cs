/*
 * Builds one server's login record from a parsed JSON dictionary, taking the server ID from the
 * "ServerType" key. ServerName looks up the display name in the server config on every read
 * instead of storing it.
 */
using System;
using System.Collections.Generic;

public class LoginServerData {
	public int ServerID { get; private set; }
	public string NickName { get; private set; }
	public DateTime LastLoginTime { get; private set; }


	public string ServerName {
		get { return GL.Inst.ServerCfg.GetServerName(ServerID); }
	}


	public LoginServerData(Dictionary<string, object> dataDict) {
		this.ServerID = JsonUtil.GetIntValue(dataDict, "ServerType");
		this.NickName = JsonUtil.GetStringValue(dataDict, "NickName");
		this.LastLoginTime = GL.Inst.TimeMgr.ParseExact(JsonUtil.GetStringValue(dataDict, "LastLoginTime"));	
	}
}
