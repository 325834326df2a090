using UnityEngine;

/// <summary>
/// A short message in the middle of the screen: fades in, stays for the duration, rises a little
/// while fading out, then removes itself through the effect manager.
/// </summary>
[AddComponentMenu("Project/Effect/InstantMessageEffect")]
public class InstantMessageEffect : MonoBehaviour
{
	//////////////////////////////////////////////////////////////////////////
	//Const Number
	private const float DEFAULT_DURATION	= 2.0f;
	private const float FADEIN_DURATION		= 0.2f;
	private const float FADEOUT_DURATION	= 0.3f;
	private const float FADEOUT_RISE		= 30.0f;
	private const float BG_MARGIN			= 60.0f;

	//////////////////////////////////////////////////////////////////////////
	//public Member Variable
	public string		m_Message			= string.Empty;
	public float		m_Duration			= 0.0f;
	public bool			m_IgnoreTimeScale	= true;

	//////////////////////////////////////////////////////////////////////////
	//private Member Variable
	private UILabel		m_MessageLabel		= null;
	private UISprite	m_BGSprite			= null;
	private Vector3		m_StartPosition		= Vector3.zero;
	private float		m_ElapsedTime		= 0.0f;

	void Awake()
	{
		// A duration of zero or below falls back to 2 s of display.
		m_Duration = ( m_Duration <= 0.0f ) ? DEFAULT_DURATION : m_Duration;
		FindGameObjects();
		ShowEffect();
	}

	void Update()
	{
		m_ElapsedTime += m_IgnoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;

		float fadeOutStart = FADEIN_DURATION + m_Duration;
		if( m_ElapsedTime < FADEIN_DURATION )
		{
			SetAlpha( MathUtil.QuinticOut( m_ElapsedTime / FADEIN_DURATION, 0f, 1f ) );
		}
		else if( m_ElapsedTime < fadeOutStart )
		{
			SetAlpha( 1f );
		}
		else if( m_ElapsedTime < fadeOutStart + FADEOUT_DURATION )
		{
			float progress = ( m_ElapsedTime - fadeOutStart ) / FADEOUT_DURATION;
			SetAlpha( MathUtil.QuinticIn( progress, 1f, -1f ) );
			this.transform.localPosition = m_StartPosition + new Vector3( 0f, MathUtil.QuinticIn( progress, 0f, FADEOUT_RISE ), 0f );
		}
		else
		{
			GL.Inst.EffectMgr.DestoryEffect( this.gameObject, GLEnum.EffectType.InstantMessageEffect );
			this.enabled = false;
		}
	}

	private void FindGameObjects()
	{
		m_MessageLabel = this.transform.Find("MessageLabel").GetComponent<UILabel>();
		m_BGSprite = this.transform.Find("BGSprite").GetComponent<UISprite>();
	}

	private void ShowEffect()
	{
		m_StartPosition = this.transform.localPosition;

		m_MessageLabel.text = m_Message;
		// The backing plate is as wide as the printed text plus a margin on both sides.
		m_BGSprite.width = (int)( m_MessageLabel.printedSize.x + BG_MARGIN );
		m_BGSprite.height = (int)( m_MessageLabel.printedSize.y + BG_MARGIN * 0.5f );

		SetAlpha( 0f );
	}

	private void SetAlpha( float alpha )
	{
		m_MessageLabel.alpha = alpha;
		m_BGSprite.alpha = alpha;
	}
}
