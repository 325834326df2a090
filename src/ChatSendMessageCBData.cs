/// <summary>
/// SendResCode holds the send result: 0 success, 1 missing private target, 2 invalid message.
/// </summary>
public class ChatSendMessageCBData : CommonCBData
{
    public const int CHATTING_SEND_SUCCESS = 0;
    public const int CHATTING_NOT_EXIST_PRIVATE_TARGET = 1;
    public const int CHATTING_INVALID_MESSAGE = 2;

    public int SendResCode;
}
