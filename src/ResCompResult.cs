/// <summary>
/// Result of a resource load, handed to the completion callback.
/// </summary>
public interface ResCompResult
{
	bool IsSuccess { get; }
	string Error { get; }
}
