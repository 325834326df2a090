/*
 * Spawns drifting clouds over a map. At Start every child of this object becomes a hidden cloud
 * template. Update accumulates scaled time, or real time when m_IgnoreTimeScale is set, and each
 * GEN_INTERVAL seconds GenCloud clones a random template. The clone gets a random grey tint and
 * opacity and starts fully outside the left map edge at a random height. A linear TweenPosition
 * moves it, at a random speed, to the matching point outside the right edge, and then calls
 * DestroySelf on an EffectCommonEventDele added to the clone.
 */
using UnityEngine;

[AddComponentMenu("Project/Effect/Map/MapCloudEffect")]
public class MapCloudEffect : MonoBehaviour
{
	//////////////////////////////////////////////////////////////////////////
	//Const Number
	private const float		GEN_INTERVAL = 8.0f;
	private const float		VELOCITY_MIN = 40.0f;
	private const float		VELOCITY_MAX = 70.0f;
	private const float		CLOUD_COLOR_MIN = 0.8f;
	private const float		CLOUD_COLOR_MAX = 1.0f;
	private const float		CLOUD_ALPHA_MIN = 0.6f;
	private const float		CLOUD_ALPHA_MAX = 0.7f;
	//////////////////////////////////////////////////////////////////////////
	//public Member Variable
	public float		m_MapWidth = 0;
	public float		m_MapHeight = 0;
	public bool			m_IgnoreTimeScale = false;
	//////////////////////////////////////////////////////////////////////////
	//private Member Variable
	private GameObject[]	m_CloudObjects = null;
	private RealTimeDeltaCalc m_RealTimeDelta = null;
	private float			m_GenDeltaTime = 0.0f;
	
	
	void Start ()
	{
		m_RealTimeDelta = new RealTimeDeltaCalc();
		
		m_GenDeltaTime = 0;
		FindGameObjects();
	}
	
	void Update ()
	{
		m_GenDeltaTime += m_IgnoreTimeScale ? m_RealTimeDelta.UpdateRealTimeDelta() : Time.deltaTime;
		
		if( m_GenDeltaTime >= GEN_INTERVAL )
		{
			// Subtracting instead of zeroing keeps the leftover time, so an 8.5 s total spawns one
			// cloud and carries 0.5 s into the next interval. At most one cloud spawns per frame.
			m_GenDeltaTime -= GEN_INTERVAL;
			GenCloud();
		}
	}
	
	//////////////////////////////////////////////////////////////////////////
	//private Member Function
	private void FindGameObjects()
	{
		// Templates are the children present at Start, and each is deactivated so only clones are
		// seen.
		m_CloudObjects = new GameObject[this.transform.childCount];
		
		for( int i=0; i<m_CloudObjects.Length; ++i)
		{
			m_CloudObjects[i] = this.transform.GetChild(i).gameObject;
			m_CloudObjects[i].SetActive(false);
		}
	}
	
	private void GenCloud()
	{
		int iRandomIndex = Random.Range(0, m_CloudObjects.Length);
		
		Object origin = m_CloudObjects[iRandomIndex];
		
		// Cloning an inactive template gives an inactive copy, so the clone is moved under the
		// template's parent, given the template's local scale and then switched on.
		GameObject cloud = GameObject.Instantiate(origin) as GameObject;
		cloud.transform.parent = m_CloudObjects[iRandomIndex].transform.parent;
		cloud.transform.localScale = m_CloudObjects[iRandomIndex].transform.localScale;
		cloud.SetActive(true);
		
		UISprite mapCloud = cloud.GetComponent<UISprite>();
		
		// One value for R, G and B gives a grey between 0.8 and full white, with 0.6 to 0.7
		// opacity.
		float		colorValue = Random.Range(CLOUD_COLOR_MIN, CLOUD_COLOR_MAX);
		float		alphaValue = Random.Range(CLOUD_ALPHA_MIN, CLOUD_ALPHA_MAX);
		
		mapCloud.color = new Color(colorValue, colorValue, colorValue, alphaValue);
		
		Vector3		from = this.gameObject.transform.localPosition;
		Bounds		bound = NGUIMath.CalculateAbsoluteWidgetBounds(cloud.transform);
		// Example with a 1000×600 map and a 200×100 cloud: from.x = -600, so the cloud's right
		// edge sits on the map's left edge at -500. The y value is drawn between 250 and -250,
		// which keeps the cloud inside the map height.
		from.x = -(m_MapWidth + bound.size.x) / 2.0f;
		from.y = Random.Range( (m_MapHeight - bound.size.y) / 2.0f, -(m_MapHeight - bound.size.y) / 2.0f );
		
		// to.x = from.x + 1200, which is 600 in the example, the mirror point outside the right
		// edge.
		Vector3		to = new Vector3( from.x + (m_MapWidth + bound.size.x), from.y, from.z );
		
		float		distance = Vector3.Distance( from, to );
		float		velo = Random.Range(VELOCITY_MIN, VELOCITY_MAX);
		
		cloud.transform.localPosition = from;
		
		EffectCommonEventDele eventDelegate = cloud.AddComponent<EffectCommonEventDele>();
		
		TweenPosition tweenPosition = cloud.AddComponent<TweenPosition>();
		tweenPosition.from = from;
		tweenPosition.to = to;
		// Duration is distance divided by speed, so 1200 units at 40–70 units per second takes
		// about 17 to 30 seconds.
		tweenPosition.duration = distance / velo;
		tweenPosition.method = UITweener.Method.Linear;
		tweenPosition.ignoreTimeScale = m_IgnoreTimeScale;
		tweenPosition.onFinished = GL.Inst.GetEventDelegateList( eventDelegate, "DestroySelf");
	}
}
