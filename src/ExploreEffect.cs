/*
 * Plays a one-off burst: Awake sets up the icon and shine and places the object, then Update
 * drives scale and alpha of both sprites from one progress value running from 0 to 1 over DURATION
 * seconds, and hands the object to the effect manager at the end.
 */
using UnityEngine;

/// <summary>
/// Hero exploration burst at m_StartPos: the explore icon punches in over a turning shine, then
/// both fade out and the effect removes itself.
/// </summary>
[AddComponentMenu("Project/Effect/ExploreEffect")]
public class ExploreEffect : MonoBehaviour
{
	//////////////////////////////////////////////////////////////////////////
	//Const Number
	private const float DURATION			= 1.2f;
	/// <summary>
	/// A fraction of progress, not seconds: 0.7 of 1.2 s means the fade starts at 0.84 s.
	/// </summary>
	private const float FADEOUT_START		= 0.7f;
	private const float PUNCH_AMOUNT		= 0.4f;

	//////////////////////////////////////////////////////////////////////////
	//public Member Variable
	public Vector3		m_StartPos			= Vector3.zero;

	//////////////////////////////////////////////////////////////////////////
	//private Member Variable
	private UISprite	m_IconSprite		= null;
	private UISprite	m_ShineSprite		= null;
	private float		m_ElapsedTime		= 0.0f;

	void Awake()
	{
		m_IconSprite = this.transform.Find("IconSprite").GetComponent<UISprite>();
		m_ShineSprite = this.transform.Find("ShineSprite").GetComponent<UISprite>();

		m_IconSprite.spriteName = SNConst.GetCommonEffectIconSpriteName( GLEnum.CommmonPopupEffectType.HeroExplore );
		m_ShineSprite.gameObject.AddComponent<RotationEffect>();

		this.transform.localPosition = m_StartPos;
	}

	void Update()
	{
		// Scaled time, so the burst holds still while the time scale is zero.
		m_ElapsedTime += Time.deltaTime;
		float progress = Mathf.Clamp01( m_ElapsedTime / DURATION );

		float scale = 1f + MathUtil.Punch( progress, PUNCH_AMOUNT );
		m_IconSprite.transform.localScale = new Vector3( scale, scale, 1f );

		// The fade gets its own 0 to 1 input, e.g. progress 0.85 gives (0.85 - 0.7) / 0.3 = 0.5.
		float alpha = progress < FADEOUT_START ? 1f : MathUtil.QuinticIn( ( progress - FADEOUT_START ) / ( 1f - FADEOUT_START ), 1f, -1f );
		m_IconSprite.alpha = alpha;
		m_ShineSprite.alpha = alpha;

		if( progress >= 1f )
		{
			GL.Inst.EffectMgr.DestoryEffect( this.gameObject, GLEnum.EffectType.ExploreEffect );
			// Stops Update, so DestoryEffect is not called again on later frames.
			this.enabled = false;
		}
	}
}
