using System.Collections.Generic;
using System.Reflection;

/// <summary>
/// The ProtocolID of each protocol, named after its class. The server dispatches on this number.
/// </summary>
public static class HeaderIDs
{
	// Config files (GET from the caller's URL)
	public const int LoadServerConfig			= 901;
	public const int LoadServerDesc				= 902;
	public const int LoadLocalLanguage			= 903;
	public const int LoadImageData				= 904;

	// Session, login, time and ranking
	public const int CreateSession				= 1001;
	public const int CheckSession				= 1002;
	public const int ServerTime					= 1003;
	public const int AccessToken				= 1004;
	public const int ServerScoreUpload			= 1005;
	public const int ServerScoreList			= 1006;
	public const int UserInfo					= 1007;
	public const int LinkAccountID				= 1008;

	// Code data
	public const int CodeDataHashList			= 1101;
	public const int ArmUnitCodeData			= 1102;
	public const int QuestCodeData				= 1103;
	public const int ManageInfoCodeData			= 1104;
	public const int VIPInfoCodeData			= 1105;

	// Territory, hero and trade
	public const int LordInfo					= 1201;
	public const int AllTradeInfo				= 1202;
	public const int ReduceConstruction			= 1203;
	public const int ReduceResearch				= 1204;
	public const int HireTempleHero				= 1205;
	public const int RewardHeroGradeCollect		= 1206;
	public const int ReleaseHeroArmUnit			= 1207;
	public const int RequestTrade				= 1208;
	public const int ReceiveTrade				= 1209;
	public const int QuickSaleTrade				= 1210;

	// Quests
	public const int QuestList					= 1601;
	public const int QuestInfo					= 1602;
	public const int QuestCount					= 1603;
	public const int QuestProgressOrder			= 1604;
	public const int QuestProgressEnd			= 1605;

	// Visual novel
	public const int VisualNovelLogList			= 1667;
	public const int VisualNovelSceneDataList	= 1668;
	public const int VisualNovelSceneLog		= 1669;
	public const int VNChangeNickName			= 1670;
	public const int VNChangeTerrName			= 1671;
	public const int VNChangeUserSymbol			= 1672;

	// Advertisement reward
	public const int AdvertisementRewardInfo	= 1801;
	public const int AdvertisementRewardReceive	= 1802;

	private static Dictionary<int, string> m_NameDict = null;

	/// <summary>
	/// The protocol's name, or the number itself when no protocol has it.
	/// </summary>
	public static string GetHeaderIDString(int headerID)
	{
		if (m_NameDict == null)
		{
			Dictionary<int, string> nameDict = new Dictionary<int, string>();
			foreach (FieldInfo field in typeof(HeaderIDs).GetFields(BindingFlags.Public | BindingFlags.Static))
			{
				nameDict[(int)field.GetValue(null)] = field.Name;
			}
			m_NameDict = nameDict;
		}

		string name;
		return m_NameDict.TryGetValue(headerID, out name) ? name : headerID.ToString();
	}
}
