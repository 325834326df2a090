/// <summary>
/// DonationResCode reports a donation: 0 success, 1 invalid data, 2 DONATION_FAIL_OVER, 3 resource.
/// </summary>
public class GuildResourceDonationCBData : CommonCBData
{
    public const int DONATION_SUCCESS = 0;
    public const int DONATION_FAIL_INVALIDDATA = 1;
    public const int DONATION_FAIL_OVER = 2;
    public const int DONATION_FAIL_RESOURCE = 3;

    public int DonationResCode;
}
