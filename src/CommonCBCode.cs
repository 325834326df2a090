/// <summary>
/// Shared result codes that GL.ShowNTErrorAlertPopup switches on; each equals the
/// CommonCBData.ResCode the server sends for that case (ProtocolBase reads the market URL for
/// CLIENT_VERSION, and a code data ("CT") version change sends the player back to the logo to
/// load it again).
/// </summary>
public enum CommonCBCode
{
	NT_TimeOutError			= CommonCBData.SESSION_TIMEOUT,		// 세션 만료 → 로고로
	NT_MarketUpdateError	= CommonCBData.CLIENT_VERSION,		// 마켓 업데이트 필요
	NT_ClientVersionError	= CommonCBData.CODEDATA_VERSION,	// 코드 데이터 버전 → 로고로
	NT_UpdateCache			= 5,								// 캐시 갱신 (팝업 없음)
	NT_AllBallAppear		= 6,
	NT_GuildNotClear		= 7,
	NT_UserBanError			= CommonCBData.BANNED_USER,			// 이용 정지
	NT_FailError			= CommonCBData.FAIL,				// 일반 실패
}
