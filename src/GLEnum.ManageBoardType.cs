public partial class GLEnum
{
	/// <summary>
	/// None is -1, so default(ManageBoardType) is Common (0).
	/// </summary>
	public enum ManageBoardType
    {
        None = -1,
        Common = 0,
        Event = 1,
        CRM = 2
    }
}
