using System;

/// <summary>
/// The game server requests that the game calls through GL.Inst.HttpNetMgr. Each callback gets a
/// CommonCBData, or its reply subclass when ResCode is 0. isForced is false unless given: a
/// guarded request of a type still in flight is then skipped with ResCode -4.
/// </summary>
public interface IHttpNetworkManager
{
	void Init();

	void LoadLocalLanguage(string langServerUrl, Action<CommonCBData> callBack);

	void ServerTime(Action<CommonCBData> callBack, bool isForced);
	void AccessToken(int _appID, string _gameID, GLEnum.LoginType _loginType, Action<CommonCBData> callBack, bool isForced = false);
	void ServerScoreUpload(int _appID, string _gameID, GLEnum.LoginType _loginType, DateTime _endTiem, string _accessToken, long _gamePoint, string _userName, string _comment, Action<CommonCBData> callBack, bool isForced);
	void ServerScoreList(int _appID, int _startNum, int _listCount, Action<CommonCBData> callBack, bool isForced = false);

	void TerritoryInfo(Action<CommonCBData> callBack);
	void SetCurrentTerritory(long territoryID, Action<CommonCBData> callBack);
	void CheckTerrKingdomType(Action<CommonCBData> callBack);
	void TerritoryHeroList(Action<CommonCBData> callBack);
	void TerritoryNeighborList(Action<CommonCBData> callBack);
	void KingdomActionCheck(Action<CommonCBData> callBack, bool isForced);
	void KingdomInfo(long kingdomID, Action<CommonCBData> callBack);

	void QuestList(Action<CommonCBData> callBack);
	void QuestProgressOrder(long orderedID, GLEnum.QuestProgressType progressType, Action<CommonCBData> callBack);
	void QuestProgressEnd(long orderedID, Action<CommonCBData> callBack);

	void VisualNovelLogList(int visualNovelID, Action<CommonCBData> callBack);
	void VisualNovelSceneDataList(int visualNovelID, Action<CommonCBData> callBack);
	void VisualNovelSceneLog(int visualNovelSceneID, int branchNodeID, Action<CommonCBData> callBack);
	void VNChangeNickName(int visualNovelSceneID, string nickName, Action<CommonCBData> callBack);
	void VNChangeTerrName(int visualNovelSceneID, string territoryName, Action<CommonCBData> callBack);
	void VNChangeUserSymbol(int visualNovelSceneID, int markID, int markColorID, int flagID, int flagColorID, Action<CommonCBData> callBack);
}
