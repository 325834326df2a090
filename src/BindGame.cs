/*
 * Runs a 4x4 sliding-and-merging card board for one stage. BindGame holds the board in a Table,
 * along with the objectives, score, rank, clock and penalty count, and reports changes through
 * delegates and through the Stage and Orpheus_StageUI objects. StartNewGame resets all state and
 * places the starting cards. Each Move call then slides and merges blocks, drops one new block,
 * replays the changes as move, merge and new-block callbacks through HandleTableChange, recomputes
 * the score from the board and checks for clear or failure. SetTimePlayed advances the clock, adds
 * timed penalty blocks and sets the rank from elapsed time. BlockPos and Block are the board's
 * cell data, and BlockSprite is the on-screen card that glides to its cell and reacts to hammer
 * taps.
 */
using System.Collections.Generic;
using UnityEngine;
using Utile;
using Utile.Enums;

public class BindGame
{
    public BindGame()
    {
    }

    /// <summary>
    /// Receives objective progress from CheckFinishStatus and OnBlockAcquisition without a null
    /// check, so it must be assigned before play.
    /// </summary>
    public Orpheus_StageUI m_StageUI;

    /// <summary>
    /// Delegate signatures for reporting board changes; the coordinates are board cells 0 to 3, not
    /// screen positions.
    /// </summary>
    public delegate void HandleBlockMoveFunction(int from_x, int from_y, int to_x, int to_y);
    public delegate void HandleBlockMergeFunction(int from_a_x, int from_a_y, int from_b_x, int from_b_y, int to_x, int to_y, int value);
    public delegate void HandleNewBlockFunction(int x, int y, int value);
    public delegate void MissionClearFunction();
    public delegate void MissionFaildFunction();

    /// <summary>
    /// StartNewGame, PutBlock and OnBlockAcquisition call into this stage object, so it must be set
    /// before a game starts.
    /// </summary>
    public Stage m_Stage;

    /// <summary>
    /// Grid of Block objects; every loop in this class walks it with y from 0 to 3 outside and x
    /// from 0 to 3 inside.
    /// </summary>
    public Table table = new Table();

    /// <summary>
    /// Stays false while StartNewGame rebuilds the board and becomes true only once setup has
    /// finished.
    /// </summary>
    public bool stage_initialized = false;

    /// <summary>
    /// UpdateScore recomputes score from the board each time instead of adding to it. Rank runs
    /// from 0 to 3, and -1 appears only as a reset value in StartNewGame.
    /// </summary>
    public int score = 0;
    public int rank = 0;
    /// <summary>
    /// Both times are in milliseconds. StartNewGame overwrites them: time_per_penalty becomes 0,
    /// which turns timed penalties off in SetTimePlayed, and time_limit becomes 180000.
    /// </summary>
    public int time_per_penalty = 10000;
    public int time_limit = 120000;

    /// <summary>
    /// In score mode, CheckFinishStatus does not evaluate the objectives, and Move spawns a 4 a
    /// quarter of the time instead of always a 2.
    /// </summary>
    public bool score_mode = false;

    public int stage_index = 0;
    public int objective_score = 0;
    /// <summary>
    /// objective_block_count_current counts the blocks of objective_block_value created while the
    /// card objective is still open.
    /// </summary>
    public int objective_block_value = 0;
    public int objective_block_count = 0;
    public int objective_block_count_current = 0;
    /// <summary>
    /// Number of penalty blocks placed at start; SetTimePlayed also adds it into its timed penalty
    /// target.
    /// </summary>
    public int initial_penalty_count = 0;
    /// <summary>
    /// CheckFinishStatus sets these latches once; the stage clears only when both are true.
    /// </summary>
    public bool objective_completed_score = false;
    public bool objective_completed_block = false;
    public bool stage_Is_Clear = false;
    public bool stage_is_failed = false;
    public int reward_story_index = -1;

    /// <summary>
    /// While true, GetVacantCount reports -1 and CanMove reports true, which keeps
    /// CheckFinishStatus from failing a full or stuck board. Any slide or merge in Move clears it.
    /// </summary>
    public bool luckyChanceLock = false;

    public int hero_hp = 5000;
    public int hero_hp_max = 5000;
    public int hero_attack = 10;

    public int monster_hp = 5000;
    public int monster_hp_max = 5000;
    public int monster_dps = 10;

    /// <summary>
    /// Optional listeners; each wrapper below checks for null before invoking one.
    /// </summary>
    public HandleBlockMoveFunction handle_block_move = null;
    public HandleBlockMergeFunction handle_block_merge = null;
    public HandleNewBlockFunction handle_new_block = null;
    public MissionClearFunction m_MissionClear = null;
    public MissionFaildFunction m_MissionFaild = null;

    public int time_played = 0;
    /// <summary>
    /// Counts penalty requests, including any that PutBlock could not place on a full board;
    /// RemovePenalty lowers it.
    /// </summary>
    public int penalty_count = 0;

    /// <summary>
    /// Walks from the block one cell at a time while the next cell is on the board and empty.
    /// position_farthest ends on the last empty cell reached, or on the block's own cell if the
    /// first step is blocked. Example: a block at (0,1) moving RIGHT, with (1,1) and (2,1) empty
    /// and a block at (3,1), gives farthest (2,1), and block_next is the block at (3,1).
    /// </summary>
    public void FindFarthestPosition(Block block, DIRECTION direction, BlockPos position_farthest, out Block block_next)
    {
        int x = block.blockPos.x, y = block.blockPos.y;
        int X, Y;
        DirectionVector direction_vector = DirectionVector.Get(direction);

        // The current cell is saved before each step, so X,Y trail x,y by one step and hold the
        // last accepted cell when the loop stops.
        do
        {
            X = x;
            Y = y;
            x += direction_vector.x_diff;
            y += direction_vector.y_diff;
        }
        while (Table.PositionIsValid(x, y) && table.IsVacant(x, y));

        block_next = table.GetBlock(x, y);

        position_farthest.x = X;
        position_farthest.y = Y;
    }

    /// <summary>
    /// Slides every block in the given direction, merges equal neighbours and returns true if
    /// anything changed. Cells are visited starting from the edge the blocks move toward. Example
    /// for RIGHT on row [4,2,2,_]: the 2 at x=2 slides to x=3, the 2 at x=1 merges into it to make
    /// a 4, and the first 4 stops at x=2 because the merged 4 cannot merge again, giving [_,_,4,4].
    /// </summary>
    public bool Move(DIRECTION direction)
    {
        // An invalid direction changes nothing and skips the score and finish checks too.
        if (!Direction.IsValid(direction))
        {
            return false;
        }

        List<int> xSeq = new List<int>();
        List<int> ySeq = new List<int>();

        for (int i = 0; i < 4; i++)
            xSeq.Add(i);
        for (int i = 0; i < 4; i++)
            ySeq.Add(i);

        DirectionVector direction_vector = DirectionVector.Get(direction);

        // A positive step moves blocks toward index 3, so that axis is walked from 3 down to 0.
        if (direction_vector.x_diff == 1)
        {
            xSeq.Reverse();
        }
        if (direction_vector.y_diff == 1)
        {
            ySeq.Reverse();
        }

        bool moved = false;

        // Reset pass: clears last move's merge flags and records each block's starting cell, which
        // HandleTableChange later compares with its final cell.
        for (int y = 0; y < 4; y++)
        {
            for (int x = 0; x < 4; x++)
            {
                Block block = table.GetBlock(x, y);

                if (block != null)
                {
                    block.merged = false;
                    block.moved_from.Set(block.blockPos);
                }
            }
        }

        foreach (int y in ySeq)
        {
            foreach (int x in xSeq)
            {
                Block block = table.GetBlock(x, y);

                if (block != null)
                {
                    BlockPos position_farthest = new BlockPos();
                    Block block_next = null;

                    FindFarthestPosition(block, direction, position_farthest, out block_next);

                    // Only values below 4096 merge, which keeps 4096 and VALUE_PENALTY blocks from
                    // merging. The target must not have merged already this move, so one block
                    // absorbs at most one other per move.
                    if (block_next != null && block.value == block_next.value && block.value < 4096 && !block_next.merged)
                    {
                        // The target block stays and doubles, and the moving block is removed.
                        // merged_from_a is the mover's cell and merged_from_b is where the target
                        // started this move; both feed the merge animation.
                        block_next.value *= 2;
                        OnBlockAcquisition(block_next.value, block_next.blockPos.x, block_next.blockPos.y);

                        block_next.merged = true;
                        block_next.merged_from_a.Set(block.blockPos);
                        block_next.merged_from_b.Set(block_next.moved_from);

                        table.RemoveBlock(block);

                        moved = true;

                        luckyChanceLock = false;
                    }
                    else if (x != position_farthest.x || y != position_farthest.y)
                    {
                        // No merge happened, so the block moves only if the farthest empty cell
                        // differs from its current cell.
                        table.MoveBlock(block, position_farthest.x, position_farthest.y);

                        moved = true;

                        luckyChanceLock = false;
                    }
                }
            }
        }

        if (moved)
        {
            // One new block follows each successful move. It is a 2, or in score mode a 4 when
            // Random.Range(0, 100) lands on 75 to 99, which is a 25% chance. It is placed before
            // HandleTableChange runs, so that pass sees it.
            PutBlock(score_mode ? Random.Range(0, 100) < 75 ? 2 : 4 : 2);
            HandleTableChange(direction);
        }

        // Score and finish status are checked even when nothing moved, so a swipe that changes
        // nothing still detects a stuck board.
        UpdateScore();
        CheckFinishStatus();

        return moved;
    }

    /// <summary>
    /// Resets objectives, score, rank, penalties and the clock, places the starting cards and
    /// penalty blocks, then reports the whole board and starts play. stage_initialized stays false
    /// until the end, and m_Stage.PlayGame runs last.
    /// </summary>
    public void StartNewGame(int stage_index_new, bool _scoreMode, List<Card> _startCardList)
    {
        stage_initialized = false;

        score_mode = _scoreMode;
        stage_index = stage_index_new;

        var initial_cards = new List<int>();

        time_per_penalty = 0;
        time_limit = 180000;
        reward_story_index = -1;

        table.Initialize();

        objective_completed_score = false;
        objective_completed_block = false;
        stage_Is_Clear = false;
        stage_is_failed = false;
        
        objective_block_count_current = 0;
        // Setting rank to -1 first makes SetRank(3) see a change and fire HandleRankChange, even
        // if the previous game also ended at rank 3.
        rank = -1;
        SetRank(3);
        score = 0;
        penalty_count = 0;

        if (reward_story_index >= 0 && HasStory(reward_story_index))
        {
            reward_story_index = -1;
        }

        HandleStageInitialized();

        // initial_cards is still empty here, so the starting values come from _startCardList, with
        // each Card cast to its int value.
        if (initial_cards.Count == 0)
        {
            for (int i = 0; i < _startCardList.Count; ++i)
            {
                initial_cards.Add((int)_startCardList[i]);
            }
        }

        // Starting cards pass _startInit, so PutBlock skips its new-block and count effects for
        // them.
        foreach (int card in initial_cards)
        {
            PutBlock(card, true);
        }

        // The flag on m_Stage is set only when the callback reports true, so a false result lets
        // the report be tried again on a later start.
        if (initial_penalty_count > 0 && m_Stage.ReportFirstGrass == false)
        {
            GL.Inst.LoginMgr.Report_Stage_FirstGrass((bool _check) => 
            {
                if(_check)
                {
                    m_Stage.ReportFirstGrass = true;
                }
            });              
        }

        // penalty_count was reset to 0 above, so after this loop it equals initial_penalty_count,
        // which matches SetTimePlayed's target at time 0.
        for (int i = 0; i < initial_penalty_count; i++)
        {
            AddPenalty(true);
        }

        // No direction is passed, so the board is reported in plain row order. The forced
        // UpdateScore fires HandleScoreChange even when the score is unchanged, and
        // SetTimePlayed(0) reports the clock and sets the rank.
        HandleTableChange();
        UpdateScore(true);
        SetTimePlayed(0);

        stage_initialized = true;

        m_Stage.PlayGame(false);
    }

    /// <summary>
    /// Puts value into an empty cell chosen uniformly at random. The random index counts down over
    /// the empty cells in row order. Example: with empty cells (1,0), (3,2) and (0,3) and random =
    /// 1, the cell (1,0) takes it to 0 and (3,2) receives the block. On a full board nothing is
    /// placed, and a penalty that cannot fit fails the stage through CheckFinishStatus(true).
    /// </summary>
    public void PutBlock(int value, bool _startInit = false)
    {
        int count = GetVacantCount();

        if (count == 0)
        {
            CheckFinishStatus(value == Block.VALUE_PENALTY);
            return;
        }

        int random = Random.Range(0, count);

        bool done = false;

        for (int y = 0; y < 4 && !done; y++)
        {
            for (int x = 0; x < 4 && !done; x++)
            {
                if (table.IsVacant(x, y))
                {
                    if (random == 0)
                    {
                        table.SetValue(x, y, value);

                        // Outside start-up, penalty blocks are announced at once through
                        // HandleNewBlock, and values from 4 up to below VALUE_PENALTY get the
                        // stage's count effect. A 2 gets neither here.
                        if (_startInit == false && value == Block.VALUE_PENALTY)
                        {
                            HandleNewBlock(x, y, value);
                        }
                        else if (_startInit == false && value >= 4 && value < Block.VALUE_PENALTY)
                        {
                            m_Stage.OnlyCountEffect(x, y, value);
                        }

                        // Every placement counts toward the card objective, including start-up
                        // placements.
                        OnBlockAcquisition(value, x, y);

                        done = true;
                    }

                    random--;
                }
            }
        }

        CheckFinishStatus();
    }

    /// <summary>
    /// Counts empty cells but returns -1 whenever luckyChanceLock is set, so both "&gt; 0" and "==
    /// 0" checks fail while the lock is on.
    /// </summary>
    public int GetVacantCount()
    {
        int count = 0;

        for (int y = 0; y < 4; y++)
        {
            for (int x = 0; x < 4; x++)
            {
                if (table.IsVacant(x, y))
                {
                    ++count;
                }
            }
        }

        if(luckyChanceLock)
        {
            return -1;
        }

        return count;
    }

    public int GetValueCount(int value)
    {
        int count = 0;

        for (int y = 0; y < 4; y++)
        {
            for (int x = 0; x < 4; x++)
            {
                if (table.GetValue(x, y) == value)
                {
                    ++count;
                }
            }
        }

        return count;
    }

    /// <summary>
    /// Returns true while an empty cell exists or the lock is on. Otherwise it looks for an equal
    /// pair of non-penalty values. Checking only the right and lower neighbour of each cell covers
    /// every adjacent pair exactly once.
    /// </summary>
    private bool CanMove()
    {
        if (GetVacantCount() > 0 || luckyChanceLock)
            return true;

        for (int y = 0; y < 4; y++)
        {
            for (int x = 0; x < 4; x++)
            {
                int value = table.GetValue(x, y);

                if (value >= Block.VALUE_PENALTY)
                {
                    continue;
                }

                if ((x + 1 < 4 && value == table.GetValue(x + 1, y)) || (y + 1 < 4 && value == table.GetValue(x, y + 1)))
                {
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Each tier is worth three times the one below: 2, 6, 18 and so on, up to 118098 for 4096,
    /// which is 2 × 3^10. Any value not listed scores 0.
    /// </summary>
    public static int GetBlockScore(Card _card)
    {
        switch (_card)
        {
            case Card.c4096:
                return 118098;
            case Card.c2048:
                return 39366;
            case Card.c1024:
                return 13122;
            case Card.c512:
                return 4374;
            case Card.c256:
                return 1458;
            case Card.c128:
                return 486;
            case Card.c64:
                return 162;
            case Card.c32:
                return 54;
            case Card.c16:
                return 18;
            case Card.c8:
                return 6;
            case Card.c4:
                return 2;
        }

        return 0;
    }

    /// <summary>
    /// Sums the tier values of all 16 cells. Cell values are cast straight to Card, so block values
    /// are matched against Card values as plain numbers. CalculateScore returns this same sum.
    /// </summary>
    public int CalculateDPS()
    {
        int sum = 0;

        for (int y = 0; y < 4; y++)
        {
            for (int x = 0; x < 4; x++)
            {
                sum += GetBlockScore((Card)table.GetValue(x, y));
            }
        }

        return sum;
    }

    public int CalculateScore()
    {
        return CalculateDPS();
    }

    /// <summary>
    /// HandleScoreChange fires only when the recomputed score differs or force is set, and the
    /// finish check runs either way.
    /// </summary>
    public void UpdateScore(bool force = false)
    {
        int last = score;
        score = CalculateScore();

        if (score != last || force)
        {
            HandleScoreChange(score);
        }

        CheckFinishStatus();
    }

    /// <summary>
    /// Ranks elapsed time against the limit using integer arithmetic. With a limit of 180000: up to
    /// 90000 ms gives 3, up to 144000 gives 2, below 180000 gives 1, and 180000 or more gives 0.
    /// </summary>
    public int CalculateRank()
    {
        int passedMilliseconds = GetTimePlayed();
        int limit = GetTimeLimit();

        if (passedMilliseconds <= limit / 2)
        {
            return 3;
        }
        if (passedMilliseconds <= limit * 8 / 10)
        {
            return 2;
        }
        if (passedMilliseconds < limit)
        {
            return 1;
        }

        return 0;
    }

    public int GetScore()
    {
        return score;
    }

    /// <summary>
    /// Clamps the new rank to 0 to 3 and does nothing if it equals the current rank, so
    /// HandleRankChange fires only on a real change.
    /// </summary>
    public void SetRank(int rank_new)
    {
        if (rank_new < 0) rank_new = 0;
        if (rank_new > 3) rank_new = 3;

        if (rank == rank_new)
        {
            return;
        }

        rank = rank_new;

        HandleRankChange();
    }

    public int GetRank()
    {
        return rank;
    }

    /// <summary>
    /// Latches the objective flags outside score mode, then decides clear or failure. Clear needs
    /// both flags. Failure comes from a full board passed as fatal, or from no move remaining. Both
    /// branches are skipped once either outcome is recorded, so the clear and failure handlers fire
    /// at most once until the next StartNewGame.
    /// </summary>
    public void CheckFinishStatus(bool fail_on_full = false)
    {
        if (!score_mode)
        {
            if (objective_completed_score == false && ObjectiveIsCompleted(OBJECTIVE_TYPE.SCORE))
            {
                objective_completed_score = true;

                m_StageUI.MissonTargerScoreComplete();

                HandleObjectiveCompletion(OBJECTIVE_TYPE.SCORE);
            }

            if (objective_completed_block == false && ObjectiveIsCompleted(OBJECTIVE_TYPE.CARD))
            {
                objective_completed_block = true;

                HandleObjectiveCompletion(OBJECTIVE_TYPE.CARD);
            }
        }

        if (stage_Is_Clear == false && stage_is_failed == false)
        {
            if (objective_completed_score && objective_completed_block)
            {
                stage_Is_Clear = true;               

                HandleStageCompletion(stage_index, GetScore(), GetRank(), reward_story_index);               
            }          
            else if ((fail_on_full && GetVacantCount() == 0) || !CanMove())
            {
                // Failure drops rank to 0 and clears the story reward before the failure callbacks
                // run.
                SetRank(0);
                reward_story_index = -1;
                stage_is_failed = true;

                HandleScoreModeFinish();

                MissionFaild();
            }
        }
    }

    public int GetTimePerPenalty()
    {
        return time_per_penalty;
    }

    public int GetTimeLimit()
    {
        return time_limit;
    }

    /// <summary>
    /// Clamps negative times to 0, reports the time, adds a timed penalty if one is due, re-ranks,
    /// and fails the stage once time_ms passes time_limit.
    /// </summary>
    public void SetTimePlayed(int time_ms)
    {
        if (time_ms < 0)
        {
            time_ms = 0;
        }

        time_played = time_ms;

        HandleTimeChange(time_played);

        // The target is initial_penalty_count plus one for each full time_per_penalty elapsed, and
        // at most one penalty is added per call. Example: with 10000 per penalty, 2 initial
        // penalties and 25000 ms played, the target is 4, so a count of 3 gets one more.
        if (time_per_penalty > 0 && penalty_count < initial_penalty_count + time_played / time_per_penalty)
        {
            AddPenalty(false);
        }

        SetRank(CalculateRank());

        // Running out of time calls HandleGameFinish rather than MissionFaild.
        if (time_ms > time_limit)
        {
            SetRank(0);
            reward_story_index = -1;
            stage_is_failed = true;

            HandleScoreModeFinish();
            HandleGameFinish();
        }
    }

    public int GetTimePlayed()
    {
        return time_played;
    }

    public int GetRewardStory()
    {
        return reward_story_index;
    }

    /// <summary>
    /// Goes through PutBlock, so a penalty on a full board fails the stage here.
    /// </summary>
    public void AddPenalty(bool _startInit)
    {
        PutBlock(Block.VALUE_PENALTY, _startInit);
        penalty_count++;
    }

    /// <summary>
    /// Changes only the counter and leaves the board alone. Because SetTimePlayed compares the
    /// counter with its time-based target, a counter below target makes the next call add a penalty
    /// again when timed penalties are on.
    /// </summary>
    public void RemovePenalty()
    {
        penalty_count--;
    }

    /// <summary>
    /// Counts each block of objective_block_value created by placement or merge while the card
    /// objective is open, shows the remaining count on the UI, and plays the mission effect outside
    /// score mode. Once the count reaches objective_block_count, later blocks are not counted.
    /// </summary>
    public void OnBlockAcquisition(int value, int x, int y)
    {
        if (ObjectiveIsCompleted(OBJECTIVE_TYPE.CARD) == false && value == objective_block_value)
        {
            objective_block_count_current++;

            m_StageUI.MissonTargerCard(objective_block_count - objective_block_count_current);

            HandleBlockAcquisition(x, y, value);

            if (score_mode == false)
            {
                m_Stage.ShowCardMissonEffect(value, x, y);
            }
        }
    }

    /// <summary>
    /// A target of 0 or less never counts as met, and that also keeps CheckFinishStatus from ever
    /// clearing the stage.
    /// </summary>
    public bool ObjectiveIsCompleted(OBJECTIVE_TYPE objective_type)
    {
        switch (objective_type)
        {
            case OBJECTIVE_TYPE.SCORE:
                if (objective_score <= 0)
                    return false;
                if (GetScore() < objective_score)
                    return false;
                return true;
            case OBJECTIVE_TYPE.CARD:
                if (objective_block_count <= 0)
                    return false;
                if (objective_block_count_current < objective_block_count)
                    return false;
                return true;
        }

        return false;
    }

    public bool StageIsInitialized()
    {
        return stage_initialized;
    }

    /// <summary>
    /// Reads the objective latches rather than stage_Is_Clear.
    /// </summary>
    public bool StageIsCompleted()
    {
        return objective_completed_score && objective_completed_block;
    }

    public bool StageIsFailed()
    {
        return stage_is_failed;
    }

    public bool StageIsFinished()
    {
        return StageIsCompleted() || StageIsFailed();
    }

    public void HandleStageInitialized()
    {
        
    }

    /// <summary>
    /// Replays the last change as callbacks in the same cell order Move used. A merged block
    /// reports both source cells and its new value. A block with a valid moved_from reports a move
    /// only if its cell changed. A block without a valid moved_from is reported as new. One merge
    /// sound, variant 0 to 3, plays per call if any merge happened.
    /// </summary>
    public void HandleTableChange(DIRECTION direction = DIRECTION.NULL)
    {
        List<int> xSeq = new List<int>();
        List<int> ySeq = new List<int>();

        for (int i = 0; i < 4; i++)
            xSeq.Add(i);
        for (int i = 0; i < 4; i++)
            ySeq.Add(i);

        if (Direction.IsValid(direction))
        {
            DirectionVector direction_vector = DirectionVector.Get(direction);

            if (direction_vector.x_diff == 1)
            {
                xSeq.Reverse();
            }
            if (direction_vector.y_diff == 1)
            {
                ySeq.Reverse();
            }
        }

        bool hasMerge = false;
        foreach (int y in ySeq)
        {
            foreach (int x in xSeq)
            {
                Block block = table.GetBlock(x, y);

                if(block != null)
                {
                    if (block.merged)
                    {
                        hasMerge = true;
                        HandleBlockMerge(
                            block.merged_from_a.x, block.merged_from_a.y, 
                            block.merged_from_b.x, block.merged_from_b.y, 
                            block.blockPos.x, block.blockPos.y, block.value
                        );
                    }
                    else if (block.moved_from.IsValid())
                    {
                        if (!block.moved_from.IsEqualTo(block.blockPos))
                        {
                            HandleBlockMove(
                                block.moved_from.x, block.moved_from.y, 
                                block.blockPos.x, block.blockPos.y);
                        }
                    }
                    else
                    {
                        HandleNewBlock(block.blockPos.x, block.blockPos.y, block.value);
                    }
                }
            }
        }

        if (hasMerge == true)
        {
            GL.Inst.SoundMgr.PlaySceneSound(GLEnum.SoundPlayType.OneShot, string.Format("EFM_Card_Merge_{0}", Random.Range(0, 4)));
        }
    }

    public void HandleBlockMove(int from_x, int from_y, int to_x, int to_y)
    {
        if (handle_block_move != null)
        {
            handle_block_move(from_x, from_y, to_x, to_y);
        }
    }

    public void HandleBlockMerge(int from_a_x, int from_a_y, int from_b_x, int from_b_y, int to_x, int to_y, int value)
    {
        if (handle_block_merge != null)
        {
            handle_block_merge(from_a_x, from_a_y, from_b_x, from_b_y, to_x, to_y, value);
        }
    }

    public void HandleScoreChange(int score)
    {
        
    }

    public bool HasStory(int story_index)
    {
        return false;
    }

    public void HandleTimeChange(int time)
    {
        
    }

    public void HandleNewBlock(int x, int y, int value)
    {
        if (handle_new_block != null)
        {
            handle_new_block(x, y, value);
        }
    }

    public void MissionClear()
    {
        if (m_MissionClear != null)
        {
            m_MissionClear();
        }
    }

    public void MissionFaild()
    {
        if (m_MissionFaild != null)
        {
            m_MissionFaild();
        }
    }

    public void HandleRankChange()
    {
        
    }

    public void HandleObjectiveCompletion(OBJECTIVE_TYPE _type)
    {
        
    }

    /// <summary>
    /// Ignores its arguments and only fires m_MissionClear.
    /// </summary>
    public void HandleStageCompletion(int stage_index, int score, int rank, int reward_story_index)
    {
        if (m_MissionClear != null)
        {
            m_MissionClear();
        }
    }

    public void HandleBlockAcquisition(int x, int y, int value)
    {
        
    }

    public void HandleScoreModeFinish()
    {
        if (score_mode)
        {
            
        }
    }

    public void HandleGameFinish()
    {
        
    }

    /// <summary>
    /// Only the four arrow directions are valid; DIRECTION.NULL and any other value are rejected.
    /// </summary>
    public class Direction
    {
        public static bool IsValid(DIRECTION direction)
        {
            switch (direction)
            {
                case DIRECTION.LEFT:
                case DIRECTION.RIGHT:
                case DIRECTION.UP:
                case DIRECTION.DOWN:
                    return true;
            }
            return false;
        }
    }

    public class DirectionVector
    {
        public int x_diff;
        public int y_diff;

        public DirectionVector(int x_diff_ = 0, int y_diff_ = 0)
        {
            x_diff = x_diff_;
            y_diff = y_diff_;
        }

        /// <summary>
        /// Gives the unit step for a direction, with y growing downward: UP is (0,-1) and DOWN is
        /// (0,1). Any other value gives (0,0).
        /// </summary>
        public static DirectionVector Get(DIRECTION direction)
        {
            switch (direction)
            {
                case DIRECTION.LEFT:
                    return new DirectionVector(-1, 0);
                case DIRECTION.RIGHT:
                    return new DirectionVector(1, 0);
                case DIRECTION.UP:
                    return new DirectionVector(0, -1);
                case DIRECTION.DOWN:
                    return new DirectionVector(0, 1);
            }

            return new DirectionVector();
        }
    }
}

/// <summary>
/// (-1,-1) is the unset value, which IsValid rejects through Table.PositionIsValid. Set(BlockPos)
/// copies coordinates, so copying a position does not tie two BlockPos objects together.
/// </summary>
[System.Serializable]
public class BlockPos
{
    public int x = -1;
    public int y = -1;

    public BlockPos(int x_ = -1, int y_ = -1)
    {
        x = x_;
        y = y_;
    }

    public bool IsValid()
    {
        return Table.PositionIsValid(x, y);
    }

    public void Set(int x_new, int y_new)
    {
        x = x_new;
        y = y_new;
    }

    public void Set(BlockPos position_new)
    {
        x = position_new.x;
        y = position_new.y;
    }

    public bool IsEqualTo(BlockPos compare)
    {
        return x == compare.x && y == compare.y;
    }
}

/// <summary>
/// moved_from and the merged_from positions are per-move bookkeeping that Move fills and
/// HandleTableChange reads.
/// </summary>
[System.Serializable]
public class Block
{
    public int value = 0;
    public BlockPos blockPos = new BlockPos();
    public BlockPos moved_from = new BlockPos();
    public bool merged = false;
    public bool fresh = true;
    public BlockPos merged_from_a = new BlockPos();
    public BlockPos merged_from_b = new BlockPos();
    /// <summary>
    /// Merges stop at 4096, so no merge produces this value, and CanMove treats values at or above
    /// it as unmergeable.
    /// </summary>
    public const int VALUE_PENALTY = 10000;
    public GameObject sprite;

    public Block(int value_ = 0)
    {
        value = value_;
    }

    /// <summary>
    /// Coordinates off the board are ignored, and the block keeps its old position.
    /// </summary>
    public void SetPosition(int x_new, int y_new)
    {
        if (!Table.PositionIsValid(x_new, y_new))
        {
            return;
        }

        blockPos.x = x_new;
        blockPos.y = y_new;
    }

    /// <summary>
    /// Destroys only the attached sprite object; the block's data is left as it is.
    /// </summary>
    public void Clear()
    {
        GameObject.Destroy(sprite);
    }
}

/// <summary>
/// On-screen card that glides to its board cell, scales in when it appears or merges, fades out
/// when destroyed, and shows a cracking effect on taps while the hammer item is available.
/// </summary>
[System.Serializable]
public class BlockSprite : MonoBehaviour
{
    [SerializeField]
    Stage m_Stage;
    public int blockName;
    [SerializeField]
    bool m_Merge;

    // CARD_POSITION
    [SerializeField]
    int m_PosX;
    [SerializeField]
    int m_PosY;

    // MOVETRANSFORM
    [SerializeField]
    float move_speed = 0f;
    [SerializeField]
    bool moving = false;
    [SerializeField]
    DestroyCard should_destroy_after_action = DestroyCard.None;

    // COMPONENTS
    [SerializeField]
    UISprite m_UISprite;
    [SerializeField]
    UISprite m_CrunchSprite;
    [SerializeField]
    UIButton m_UIButton;
    [SerializeField]
    BoxCollider m_BoxCollider;

    // 단단한 카드 터치 연출용
    [SerializeField]
    private GameObject m_CreckObj;
    [SerializeField]
    private UISprite[] m_CreckSpriteArr;
    [SerializeField]
    private TweenPosition[] m_CreckTweenPArr;
    [SerializeField]
    private TweenAlpha[] m_CreckTweenAArr;
    [SerializeField]
    private TweenScale m_TweenScale;
    [SerializeField]
    private TweenAlpha m_ObjDestoryTweenA;

    // 망치로 카드 두드리기 터치 횟수
    private int touchCount = 0;

    /// <summary>
    /// Shared by all card sprites. The first sprite to start moving calls HandleBlockMoveBegin, and
    /// the count dropping to 0 calls HandleBlockMoveEnd, so the stage sees one begin and one end
    /// per batch of moves.
    /// </summary>
    public static int moving_block_count = 0;
    public Vector3 target_position = new Vector3();

    #region Unity_Func
    /// <summary>
    /// FindGameObjects must run first because InitScripts uses the components it finds. SetStage
    /// must be called before Start so that m_Merge and m_Stage are set.
    /// </summary>
    void Start()
    {
        FindGameObjects();
        InitScripts();
    }

    void Update()
    {
        if (moving)
        {
            // MoveTowards never overshoots, so the equality check below ends the move exactly at
            // target_position.
            float move_step = move_speed * Time.deltaTime;

            transform.localPosition = Vector3.MoveTowards(transform.localPosition, target_position, move_step);

            if (transform.localPosition == target_position)
            {
                moving = false;
                moving_block_count--;

                if (moving_block_count <= 0)
                {
                    m_Stage.HandleBlockMoveEnd();
                }

                // Both destroy modes fade out here. The card is drawn one step below the target
                // cell's order, so the card already on that cell stays on top.
                if (should_destroy_after_action == DestroyCard.Destroy || should_destroy_after_action == DestroyCard.Destroy_Ani)
                {
                    m_UISprite.depth = m_Stage.BlockSortingOrder(m_PosX, m_PosY) - 1;
                    ObjDestory();
                }
                else if (should_destroy_after_action == DestroyCard.Destroy_Ani)
                {
                    
                }
            }
        }
    }
    #endregion

    #region Custom_Func
    public void SetStage(Stage _stage, int _blockName, bool _merge)
    {
        m_Stage = _stage;
        blockName = _blockName;
        m_Merge = _merge;
    }

    /// <summary>
    /// Adds a BoxCollider and a UIButton at runtime. It expects a UISprite, a TweenAlpha, a child
    /// named Crunch with a UISprite, and Crunch/Creck beneath it. A new card scales up from zero
    /// over 0.1 s, while a merged card plays its existing TweenScale.
    /// </summary>
    void FindGameObjects()
    {
        m_BoxCollider = gameObject.AddComponent<BoxCollider>();
        m_UISprite = gameObject.GetComponent<UISprite>();
        m_CrunchSprite = transform.Find("Crunch").GetComponent<UISprite>();
        m_UIButton = gameObject.AddComponent<UIButton>();
        m_TweenScale = gameObject.GetComponent<TweenScale>();

        if (m_Merge == false)
        {
            transform.localScale = Vector3.zero;
            var tween = gameObject.AddComponent<TweenScale>();
            tween.enabled = false;
            tween.duration = 0.1f;
            tween.from = Vector3.zero;
            tween.to = Vector3.one;
            tween.enabled = true;
        }
        else
        {
            m_TweenScale.enabled = true;
        }

        m_CreckObj = transform.Find("Crunch/Creck").gameObject;
        m_CreckSpriteArr = m_CreckObj.GetComponentsInChildren<UISprite>();
        m_CreckTweenPArr = m_CreckObj.GetComponentsInChildren<TweenPosition>();
        m_CreckTweenAArr = m_CreckObj.GetComponentsInChildren<TweenAlpha>();

        m_ObjDestoryTweenA = gameObject.GetComponent<TweenAlpha>();
    }

    /// <summary>
    /// Hides the crack visuals, sizes the collider to the sprite, keeps the fade tween off until
    /// ObjDestory, and outside score mode wires taps to Button_CardClick by method name.
    /// </summary>
    void InitScripts()
    {
        m_CrunchSprite.enabled = false;
        m_CreckObj.SetActive(false);

        m_BoxCollider.size = new Vector3(m_UISprite.localSize.x, m_UISprite.localSize.y, 1);

        
        m_ObjDestoryTweenA.enabled = false;

        if (GL.Inst.m_ScoreMode == false)
        {
            GL.Inst.InstallButtonEvent(m_UIButton.gameObject, this, "Button_CardClick");
        }
    }

    /// <summary>
    /// Starts a move and records the destination cell. Speed is distance divided by duration, so
    /// the card arrives in about duration seconds; for example, 200 units over 0.1 s gives 2000
    /// units per second. A Destroy request becomes Destroy_Ani when the card is already on the
    /// destination cell. Otherwise the card is drawn under that cell now and fades on arrival.
    /// </summary>
    public void MoveToTargetPosition(Vector3 position_new, int _posX, int _posY, float duration, DestroyCard destroy_after_action = DestroyCard.None)
    {
        target_position.Set(position_new.x, position_new.y, position_new.z);

        if (destroy_after_action == DestroyCard.Destroy)
        {
            if (m_PosX == _posX && m_PosY == _posY)
            {
                should_destroy_after_action = DestroyCard.Destroy_Ani;
            }
            else
            {
                m_UISprite.depth = m_Stage.BlockSortingOrder(_posX, _posY) - 1;
                should_destroy_after_action = DestroyCard.Destroy;
            }
        }
        else
        {
            should_destroy_after_action = destroy_after_action;
        }
        
        m_PosX = _posX;
        m_PosY = _posY;

        move_speed = Vector3.Distance(target_position, transform.localPosition) / duration;
        moving = true;
        moving_block_count++;

        if (moving_block_count == 1)
        {
            m_Stage.HandleBlockMoveBegin();
        }
    }

    public void PosChange(int _posX, int _posY)
    {
        m_PosX = _posX;
        m_PosY = _posY;
    }
    #endregion

    #region Button_Event
    /// <summary>
    /// Taps do something only while the hammer item count is above 0. Each tap raises touchCount,
    /// which picks the crack sprite and sound variant, and hands PlaceImageReset to the stage so
    /// the stage can clear the effect.
    /// </summary>
    public void Button_CardClick()
    {
        //망치 아이템이 없을 경우 터치연출 하지 않는다.
        if(GL.Inst.LocalDataMgr.m_Item.Hammer > 0)
        {
            ++touchCount;
            m_Stage.PlaceTouchCrunch(m_PosX, m_PosY, touchCount, PlaceImageReset);
            PlaceImageCrunch();
            //touch 횟수에 따라 사운드 재생
            GL.Inst.SoundMgr.PlaySceneSound(GLEnum.SoundPlayType.OneShot, string.Format("EFM_Item_Hammer_{0}", touchCount));
        }
    }
    #endregion

    #region Crunch_Img
    /// <summary>
    /// Stacks the crunch sprite one depth above the card and the crack pieces one above that, turns
    /// the crack by a random z amount, and restarts every crack tween so repeated taps replay it.
    /// </summary>
    private void PlaceImageCrunch()
    {
        m_CrunchSprite.spriteName = string.Format("card_creck_{0}", touchCount);
        m_CrunchSprite.depth = m_UISprite.depth + 1;

        if (m_CrunchSprite.enabled == false)
        {
            m_CrunchSprite.enabled = true;
        }

        Quaternion rotation = Quaternion.identity;
        rotation.z = Random.rotation.z;
        m_CreckObj.transform.localRotation = rotation;
        m_CreckObj.SetActive(true);

        for (int i = 0; i < m_CreckSpriteArr.Length; ++i)
        {
            m_CreckSpriteArr[i].depth = m_CrunchSprite.depth + 1;
        }

        for (int i = 0; i < m_CreckTweenPArr.Length; ++i)
        {
            m_CreckTweenPArr[i].enabled = true;
            m_CreckTweenPArr[i].ResetToBeginning();
            m_CreckTweenPArr[i].PlayForward();
        }

        for (int i = 0; i < m_CreckTweenAArr.Length; ++i)
        {
            m_CreckTweenAArr[i].enabled = true;
            m_CreckTweenAArr[i].ResetToBeginning();
            m_CreckTweenAArr[i].PlayForward();
        }
    }

    /// <summary>
    /// Puts the tap counter back to 0 and hides the crack visuals.
    /// </summary>
    private void PlaceImageReset()
    {
        touchCount = 0;

        if (m_CrunchSprite != null && m_CrunchSprite.enabled == true)
        {
            m_CrunchSprite.enabled = false;
        }

        if (m_CreckObj != null)
        {
            m_CreckObj.SetActive(false);
        }
    }

    /// <summary>
    /// Schedules the object's destruction in 0.5 s and starts the fade tween, which plays during
    /// that delay.
    /// </summary>
    public void ObjDestory()
    {
        Destroy(gameObject, 0.5f);
        m_ObjDestoryTweenA.enabled = true;
        m_ObjDestoryTweenA.PlayForward();
    }
    #endregion
}
