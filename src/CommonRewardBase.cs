using System;

/// <summary>
/// One reward: its type, count (negative for a spend) and target, e.g. the NPC of a prefer-point
/// reward.
/// </summary>
public class CommonRewardBase : IComparable<CommonRewardBase>
{
	protected GLEnum.QuestRewardType m_RewardType = GLEnum.QuestRewardType.None;
	protected long m_RewardCount;
	protected int m_RewardTarget;
	protected int m_ReplaceTarget;

	public GLEnum.QuestRewardType RewardType
	{
		get { return m_RewardType; }
		set { m_RewardType = value; }
	}

	public virtual long RewardCount
	{
		get { return m_RewardCount; }
		set { m_RewardCount = value; }
	}

	public int RewardTarget
	{
		get { return m_RewardTarget; }
	}

	/// <summary>
	/// Reward type order, then target, so rewards always show in the same order.
	/// </summary>
	public int CompareTo(CommonRewardBase other)
	{
		if (m_RewardType != other.m_RewardType)
			return m_RewardType.CompareTo(other.m_RewardType);

		return m_RewardTarget.CompareTo(other.m_RewardTarget);
	}
}
