/// <summary>
/// Reply to the advertisement reward info.
/// </summary>
public class AdvertisementRewardInfoCBData : CommonCBData
{
}
