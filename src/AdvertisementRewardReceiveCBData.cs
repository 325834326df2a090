/// <summary>
/// Reply to receiving an advertisement reward.
/// </summary>
public class AdvertisementRewardReceiveCBData : CommonCBData
{
}
