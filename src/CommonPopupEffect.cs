/*
 * Awake picks the icon sprite for the effect type and sets the start pose; each Update turns
 * elapsed time into a progress from 0 to 1, eases position, scale and alpha from it, and hands the
 * object to the effect manager once progress reaches 1.
 */
using UnityEngine;

/// <summary>
/// A task icon (explore, build, research, drill) popping up from m_FromPosition to m_ToPosition
/// while growing from m_FromScale to m_ToScale; it fades in its last part and removes itself.
/// </summary>
[AddComponentMenu("Project/Effect/CommonPopupEffect")]
public class CommonPopupEffect : MonoBehaviour
{
	//////////////////////////////////////////////////////////////////////////
	//Const Number
	private const float DEFAULT_DURATION	= 0.8f;
	private const float FADEOUT_START		= 0.6f;

	//////////////////////////////////////////////////////////////////////////
	//public Member Variable
	public GLEnum.CommmonPopupEffectType m_CommonPopupEffectType = GLEnum.CommmonPopupEffectType.None;
	public Vector3		m_FromPosition		= Vector3.zero;
	public Vector3		m_ToPosition		= Vector3.zero;
	public Vector3		m_FromScale			= Vector3.one;
	public Vector3		m_ToScale			= Vector3.one;
	public float		m_Duration			= 0.0f;
	public bool			m_IgnoreTimeScale	= false;

	//////////////////////////////////////////////////////////////////////////
	//private Member Variable
	private UISprite	m_IconSprite		= null;
	private float		m_ElapsedTime		= 0.0f;

	void Awake()
	{
		// A duration of zero or less falls back to 0.8 seconds, which also keeps Update from
		// dividing by zero.
		m_Duration = ( m_Duration <= 0.0f ) ? DEFAULT_DURATION : m_Duration;

		m_IconSprite = this.transform.Find("IconSprite").GetComponent<UISprite>();
		m_IconSprite.spriteName = SNConst.GetCommonEffectIconSpriteName( m_CommonPopupEffectType );

		this.transform.localPosition = m_FromPosition;
		this.transform.localScale = m_FromScale;
	}

	void Update()
	{
		m_ElapsedTime += m_IgnoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
		float progress = Mathf.Clamp01( m_ElapsedTime / m_Duration );

		this.transform.localPosition = m_FromPosition + ( m_ToPosition - m_FromPosition ) * MathUtil.QuinticOut( progress, 0f, 1f );
		this.transform.localScale = m_FromScale + ( m_ToScale - m_FromScale ) * MathUtil.SpringProgress( progress, 0f, 1f );
		// The fade's input runs from 0 to 1 over the last 40% of progress: for example, progress
		// 0.8 gives (0.8 - 0.6) / 0.4 = 0.5.
		m_IconSprite.alpha = progress < FADEOUT_START ? 1f : MathUtil.LinearProgress( ( progress - FADEOUT_START ) / ( 1f - FADEOUT_START ), 1f, -1f );

		if( progress >= 1f )
		{
			GL.Inst.EffectMgr.DestoryEffect( this.gameObject, GLEnum.EffectType.CommonPopupEffect );
			// Turning the component off stops Update, so the removal is not requested again if the
			// object outlives this frame.
			this.enabled = false;
		}
	}
}
