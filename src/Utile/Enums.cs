namespace Utile.Enums
{
    /// <summary>
    /// Card faces. Each value is the face value itself, so casts between int and Card keep the
    /// number (stage data stores start cards and targets as plain ints).
    /// </summary>
    public enum Card
    {
        c2      = 2,
        c4      = 4,
        c8      = 8,
        c16     = 16,
        c32     = 32,
        c64     = 64,
        c128    = 128,
        c256    = 256,
        c512    = 512,
        c1024   = 1024,
        c2048   = 2048,
        c4096   = 4096
    }

    /// <summary>
    /// How a stage ended. None is 0, so a result not yet set reads as no result.
    /// </summary>
    public enum GameResult
    {
        None        = 0,
        Clear       = 1,
        Failed      = 2,
        LuckyChance = 3
    }

    /// <summary> 스테이지 아이콘 상태 (Big = 보상 스토리가 있는 스테이지) </summary>
    public enum StageIconState
    {
        CrackLock       = 0,
        CrackOpen       = 1,
        BigCrackLock    = 2,
        BigCrackOpen    = 3,
        Clear           = 4
    }

    /// <summary> 카드 이동 방향. CLICK은 이동 없는 터치 </summary>
    public enum DIRECTION
    {
        NULL    = 0,
        LEFT,
        RIGHT,
        UP,
        DOWN,
        CLICK
    }

    /// <summary> 보드 상태: 입력 대기, 카드 이동 중, 결과 </summary>
    public enum STATUS
    {
        IDLE    = 0,
        ANIMATION,
        RESULT
    }

    public enum ACTION
    {
        NULL    = 0,
        TOUCH_DOWN,
        TOUCH_MOVE,
        TOUCH_UP
    }

    public enum OBJECTIVE_TYPE
    {
        SCORE   = 0,
        CARD
    }

    /// <summary>
    /// What a card sprite does after its slide: stay, vanish under the card it merged into, or
    /// fade out in its own cell.
    /// </summary>
    public enum DestroyCard
    {
        None        = 0,
        Destroy,
        Destroy_Ani
    }
}
