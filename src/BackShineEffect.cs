using UnityEngine;

/// <summary>
/// A slowly turning shine placed behind something (a reward, a hero card). It fades in and stays
/// until the effect manager removes the BackShineEffect type.
/// </summary>
[AddComponentMenu("Project/Effect/BackShineEffect")]
public class BackShineEffect : MonoBehaviour
{
	//////////////////////////////////////////////////////////////////////////
	//Const Number
	private const float FADEIN_DURATION		= 0.3f;

	//////////////////////////////////////////////////////////////////////////
	//public Member Variable
	public Vector3		m_Position			= Vector3.zero;
	public Vector3		m_Scale				= Vector3.one;
	public bool			m_IgnoreTimeScale	= false;

	//////////////////////////////////////////////////////////////////////////
	//private Member Variable
	private UISprite	m_ShineSprite		= null;
	private float		m_ElapsedTime		= 0.0f;

	void Awake()
	{
		m_ShineSprite = this.transform.Find("ShineSprite").GetComponent<UISprite>();
		m_ShineSprite.gameObject.AddComponent<RotationEffect>();
		m_ShineSprite.alpha = 0f;

		this.transform.localPosition = m_Position;
		this.transform.localScale = m_Scale;
	}

	void Update()
	{
		if( m_ElapsedTime >= FADEIN_DURATION )
			return;

		m_ElapsedTime += m_IgnoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
		m_ShineSprite.alpha = MathUtil.CircularOut( m_ElapsedTime / FADEIN_DURATION, 0f, 1f );
	}
}
