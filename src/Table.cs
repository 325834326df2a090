/// <summary>
/// The 4x4 card board. Each cell holds one Block or nothing; y = 0 is the bottom row.
/// </summary>
public class Table
{
    private const int SIZE = 4;

    private Block[,] m_Blocks = new Block[SIZE, SIZE];

    public static bool PositionIsValid(int x, int y)
    {
        return x >= 0 && x < SIZE && y >= 0 && y < SIZE;
    }

    /// <summary> 모든 칸 비우기 </summary>
    public void Initialize()
    {
        m_Blocks = new Block[SIZE, SIZE];
    }

    /// <summary> An off-board position is never vacant. </summary>
    public bool IsVacant(int x, int y)
    {
        return PositionIsValid(x, y) && m_Blocks[x, y] == null;
    }

    /// <summary> Null for an empty cell and for a position off the board. </summary>
    public Block GetBlock(int x, int y)
    {
        return PositionIsValid(x, y) ? m_Blocks[x, y] : null;
    }

    /// <summary> 0 for an empty cell or a position off the board. </summary>
    public int GetValue(int x, int y)
    {
        Block block = GetBlock(x, y);
        return block == null ? 0 : block.value;
    }

    /// <summary>
    /// Puts a new block in the cell. Its moved_from stays unset, so HandleTableChange reports it
    /// as a new card.
    /// </summary>
    public void SetValue(int x, int y, int value)
    {
        Block block = new Block(value);
        block.SetPosition(x, y);
        m_Blocks[x, y] = block;
    }

    /// <summary> The block leaves its cell for (x, y); moved_from and merged are kept. </summary>
    public void MoveBlock(Block block, int x, int y)
    {
        RemoveBlock(block);
        m_Blocks[x, y] = block;
        block.SetPosition(x, y);
    }

    /// <summary> Empties the block's cell; the block itself keeps its value and position. </summary>
    public void RemoveBlock(Block block)
    {
        m_Blocks[block.blockPos.x, block.blockPos.y] = null;
    }
}
