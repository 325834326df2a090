/// <summary>
/// A row of a RecyclerView list: the list hands each row the data item it now shows.
/// </summary>
public interface IRecyclerView
{
	void UpdateItemUI<T>(T data);
}
