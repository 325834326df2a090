/// <summary>
/// Extends CommonCBData with two chat availability codes: 0 unavailable, 1 available.
/// </summary>
public class ChatConfigDataCBData : CommonCBData
{
    public const int CHATTING_UNAVAILABLE = 0;
    public const int CHATTING_AVAILABLE = 1;


}
