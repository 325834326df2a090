using UnityEngine;

/// <summary>
/// A reward (or a spend, when the count is negative) flying up: the reward icon and "+count"
/// move from m_FromPosition to m_ToPosition while scaling, fade at the end and remove themselves.
/// </summary>
[AddComponentMenu("Project/Effect/CommonRewardEffect")]
public class CommonRewardEffect : MonoBehaviour
{
	//////////////////////////////////////////////////////////////////////////
	//Const Number
	private const float DEFAULT_DURATION	= 0.7f;
	private const float FADEOUT_START		= 0.7f;		// 진행률 70%부터 사라짐
	private const long	COUNT_MAX			= 999999;

	//////////////////////////////////////////////////////////////////////////
	//public Member Variable
	public CommonRewardBase	m_RewardData		= null;
	public Vector3		m_FromPosition		= Vector3.zero;
	public Vector3		m_ToPosition		= Vector3.zero;
	public Vector3		m_FromScale			= Vector3.one;
	public Vector3		m_ToScale			= Vector3.one;
	public float		m_Duration			= 0.0f;
	public bool			m_IgnoreTimeScale	= false;

	//////////////////////////////////////////////////////////////////////////
	//private Member Variable
	private UISprite	m_IconSprite		= null;
	private UILabel		m_CountLabel		= null;
	private float		m_ElapsedTime		= 0.0f;

	void Awake()
	{
		m_Duration = ( m_Duration <= 0.0f ) ? DEFAULT_DURATION : m_Duration;
		FindGameObjects();
		ShowEffect();
	}

	void Update()
	{
		m_ElapsedTime += m_IgnoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
		float progress = Mathf.Clamp01( m_ElapsedTime / m_Duration );

		this.transform.localPosition = new Vector3(
			MathUtil.QuinticOut( progress, m_FromPosition.x, m_ToPosition.x - m_FromPosition.x ),
			MathUtil.QuinticOut( progress, m_FromPosition.y, m_ToPosition.y - m_FromPosition.y ),
			m_FromPosition.z );
		this.transform.localScale = m_FromScale + ( m_ToScale - m_FromScale ) * progress;

		float alpha = progress < FADEOUT_START ? 1f : MathUtil.QuinticIn( ( progress - FADEOUT_START ) / ( 1f - FADEOUT_START ), 1f, -1f );
		m_IconSprite.alpha = alpha;
		m_CountLabel.alpha = alpha;

		if( progress >= 1f )
		{
			GL.Inst.EffectMgr.DestoryEffect( this.gameObject, GLEnum.EffectType.CommonRewardEffect );
			this.enabled = false;
		}
	}

	private void FindGameObjects()
	{
		m_IconSprite = this.transform.Find("IconSprite").GetComponent<UISprite>();
		m_CountLabel = this.transform.Find("CountLabel").GetComponent<UILabel>();
	}

	private void ShowEffect()
	{
		m_IconSprite.spriteName = SNConst.GetQuestRewardIconSpriteName( m_RewardData.RewardType );

		// A spend shows in the shortage red with its minus sign; a gain gets a plus sign.
		long count = m_RewardData.RewardCount;
		if( count < 0 )
			m_CountLabel.text = StringUtil.NGUIColorStartSimbol( CLConst.LACK_RESOURCES_COLOR ) + StringUtil.GetCountString( COUNT_MAX, count ) + StringUtil.NGUIColorEndSimbol();
		else
			m_CountLabel.text = "+" + StringUtil.GetCountString( COUNT_MAX, count );

		this.transform.localPosition = m_FromPosition;
		this.transform.localScale = m_FromScale;
	}
}
