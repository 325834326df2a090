/// <summary>
/// Extends CommonCBData with CreateResCode, the guild creation result. 0 is CREATE_SUCCESS, 1
/// through 7 name specific failures such as invalid data, an existing guild or an existing
/// membership, and 99 is CREATE_FAIL_ABNORMAL.
/// </summary>
public class CreateGuildCBData : CommonCBData
{
    public const int CREATE_SUCCESS = 0;
    public const int CREATE_FAIL_INVALIDDATA = 1;
    public const int CREATE_FAIL_ALREADYEXIST = 2;
    public const int CREATE_FAIL_ALREADYREQUESTED = 3;
    public const int CREATE_FAIL_ALREADYJOINED = 4;
    public const int CREATE_FAIL_BANKRUPTCYUSER = 5;
    public const int CREATE_FAIL_INVALIDMARK = 6;
    public const int CREATE_FAIL_DIACOUNT = 7;
    public const int CREATE_FAIL_ABNORMAL = 99;

    public int CreateResCode;
}
