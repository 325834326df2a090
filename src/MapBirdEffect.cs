using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Now and then sends a copy of a random child bird across the map, left to right or right to
/// left at a random height; each bird is destroyed once it has left the map.
/// </summary>
[AddComponentMenu("Project/Effect/Map/MapBirdEffect")]
public class MapBirdEffect : MonoBehaviour
{
	//////////////////////////////////////////////////////////////////////////
	//Const Number
	private const float		GEN_INTERVAL_MIN = 6.0f;
	private const float		GEN_INTERVAL_MAX = 12.0f;
	private const float		VELOCITY_MIN = 80.0f;
	private const float		VELOCITY_MAX = 120.0f;
	//////////////////////////////////////////////////////////////////////////
	//public Member Variable
	public float		m_MapWidth = 0;
	public float		m_MapHeight = 0;
	public float		m_BirdScale = 1.0f;
	public float		m_SpeedOffset = 1.0f;
	public bool			m_IgnoreTimeScale = false;
	//////////////////////////////////////////////////////////////////////////
	//private Member Variable
	private class Bird
	{
		public GameObject	m_Obj;
		public float		m_Velocity;		// x 방향 속도 (음수면 왼쪽으로)
		public float		m_EndX;
	}

	private GameObject[]	m_BirdObjects = null;
	private List<Bird>		m_Birds = new List<Bird>();
	private float			m_GenDeltaTime = 0.0f;
	private float			m_GenInterval = 0.0f;

	void Start ()
	{
		FindGameObjects();

		// The first bird comes after half an interval.
		m_GenInterval = Random.Range(GEN_INTERVAL_MIN, GEN_INTERVAL_MAX) * 0.5f;
	}

	void Update ()
	{
		float delta = m_IgnoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;

		m_GenDeltaTime += delta;
		if( m_GenDeltaTime >= m_GenInterval && m_BirdObjects.Length > 0 )
		{
			m_GenDeltaTime = 0.0f;
			m_GenInterval = Random.Range(GEN_INTERVAL_MIN, GEN_INTERVAL_MAX);
			GenBird();
		}

		for( int i = m_Birds.Count - 1; i >= 0; --i )
		{
			Bird bird = m_Birds[i];
			Vector3 pos = bird.m_Obj.transform.localPosition;
			pos.x += bird.m_Velocity * delta;
			bird.m_Obj.transform.localPosition = pos;

			if( ( bird.m_Velocity > 0f && pos.x >= bird.m_EndX ) || ( bird.m_Velocity < 0f && pos.x <= bird.m_EndX ) )
			{
				Destroy( bird.m_Obj );
				m_Birds.RemoveAt(i);
			}
		}
	}

	//////////////////////////////////////////////////////////////////////////
	//private Member Function
	private void FindGameObjects()
	{
		// Children are only templates and stay hidden.
		m_BirdObjects = new GameObject[this.transform.childCount];

		for( int i=0; i<m_BirdObjects.Length; ++i)
		{
			m_BirdObjects[i] = this.transform.GetChild(i).gameObject;
			m_BirdObjects[i].SetActive(false);
		}
	}

	private void GenBird()
	{
		GameObject origin = m_BirdObjects[Random.Range(0, m_BirdObjects.Length)];

		GameObject birdObj = Instantiate(origin) as GameObject;
		birdObj.transform.parent = origin.transform.parent;
		birdObj.SetActive(true);

		// Half the birds fly right to left; the sprite is mirrored for them.
		bool toLeft = Random.value < 0.5f;
		float halfWidth = m_MapWidth / 2.0f;
		float y = Random.Range( -m_MapHeight / 2.0f, m_MapHeight / 2.0f );

		birdObj.transform.localScale = new Vector3( toLeft ? -m_BirdScale : m_BirdScale, m_BirdScale, 1f );
		birdObj.transform.localPosition = new Vector3( toLeft ? halfWidth : -halfWidth, y, origin.transform.localPosition.z );

		Bird bird = new Bird();
		bird.m_Obj = birdObj;
		bird.m_Velocity = Random.Range(VELOCITY_MIN, VELOCITY_MAX) * m_SpeedOffset * ( toLeft ? -1f : 1f );
		bird.m_EndX = toLeft ? -halfWidth : halfWidth;
		m_Birds.Add(bird);
	}
}
