/*
 * Plays a one-shot shine as soon as the object wakes. Awake places and scales this object, then
 * adds to its ShineSprite child a spin, a ping-pong scale tween and a fade from full alpha to 0.3.
 * When the fade ends, an EffectCommonEventDele on this object, tagged ShineEffect, runs
 * DestroyViaEffectManager. The public fields are read in Awake, so they take effect only if set
 * before that, as on a prefab.
 */
using UnityEngine;

[AddComponentMenu("Project/Effect/ShineEffect")]
public class ShineEffect : MonoBehaviour
{
	//////////////////////////////////////////////////////////////////////////
	//Const Number
	private const float FADEOUT_DURATION = 0.2f;
	private const float DEFAULT_DURATION = 1.5f;
	
	//////////////////////////////////////////////////////////////////////////
	//public Member Variable
	public Vector3		m_Position			= Vector3.zero;
	public Vector3		m_FromScale			= Vector3.zero;
	public Vector3		m_ToScale			= Vector3.zero;
	public float		m_rotationSpeed		= 0.0f;
	public float		m_Duration			= 0.0f;
	public bool			m_IgnoreTimeScale	= false;

	//////////////////////////////////////////////////////////////////////////
	//private Member Variable
	private GameObject		m_SpriteObj	= null;

	void Awake()
	{
		// A zero or negative duration means 1.5 s.
		m_Duration = ( m_Duration <= 0.0f ) ? DEFAULT_DURATION : m_Duration;
		FindGameObjects();
		ShowEffect();
	}
	
	private void FindGameObjects()
	{
		m_SpriteObj = this.transform.Find("ShineSprite").gameObject;
	}

	private void ShowEffect()
	{
		RotationEffect    spriteRotation = m_SpriteObj.AddComponent<RotationEffect>();
		
		EffectCommonEventDele eventDelegaate = this.gameObject.AddComponent<EffectCommonEventDele>();
		eventDelegaate.m_ThisEffectType = GLEnum.EffectType.ShineEffect;
		
		this.transform.localPosition = m_Position;
		// The root keeps m_FromScale while the child tweens from m_FromScale to m_ToScale, so on
		// screen the two scales multiply.
		this.transform.localScale = m_FromScale;

		TweenScale tweenScale = m_SpriteObj.AddComponent<TweenScale>();
		tweenScale.from = m_FromScale;
		tweenScale.to = m_ToScale;
		tweenScale.duration = m_Duration;
		tweenScale.method = UITweener.Method.EaseOut;
		// With PingPong, scale swings back and forth, each leg lasting m_Duration
		// seconds; alpha fades once over m_Duration seconds.
		tweenScale.style = UITweener.Style.PingPong;
		tweenScale.ignoreTimeScale = m_IgnoreTimeScale;
		
		float fromAlpha = 1.0f;
		float toAlpha = 0.3f;
		
		TweenAlpha tweenAlpha = m_SpriteObj.AddComponent<TweenAlpha>();
		tweenAlpha.from = fromAlpha;
		tweenAlpha.to = toAlpha;
		tweenAlpha.duration = m_Duration;
		tweenAlpha.method = UITweener.Method.EaseOut;
		tweenAlpha.ignoreTimeScale = m_IgnoreTimeScale;
		tweenAlpha.style = UITweener.Style.Once;
		
		// Only the fade's end triggers removal, because the ping-pong scale tween never ends by
		// itself.
		tweenAlpha.onFinished = GL.Inst.GetEventDelegateList( eventDelegaate, "DestroyViaEffectManager");
		
	}	
}
