/// <summary>
/// BuyResCode reports the mark purchase (0 success, 1 to 4 failures), and GuildDiaCount carries an
/// integer count returned with it.
/// </summary>
public class GuildBuyMarkCBData : CommonCBData
{
    public const int BUY_SUCCESS = 0;
    public const int BUY_FAIL_INVALIDMARK = 1;
    public const int BUY_FAIL_INVALIDGUILD = 2;
    public const int BUY_FAIL_ALREADYMARK = 3;
    public const int BUY_FAIL_GUILDDIA = 4;

    public int BuyResCode;
    public int GuildDiaCount;
}
