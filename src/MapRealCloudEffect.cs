using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A layer of soft cloud puffs drifting over the map. The display area (centred on this object) is
/// a width x height grid; its columns are split into `quality` zones, and each zone keeps about
/// density x (its cells) puffs alive. A puff is clouds_size cells across, lives clouds_lifetime
/// seconds, fading in and out, drifts right at speed_k_value cells per second and changes its
/// vertical drift every move_y seconds. A puff is faint (darkness_max, up to transparency_extra
/// more); the clouds show where many overlap. Each puff is a bare texture widget.
/// </summary>
[AddComponentMenu("Project/Effect/Map/MapRealCloudEffect")]
public class MapRealCloudEffect : MonoBehaviour
{
	//////////////////////////////////////////////////////////////////////////
	//public Member Variable
	public int			width = 80;				// 격자 가로 칸 수
	public int			height = 80;			// 격자 세로 칸 수
	public float		clouds_lifetime = 30f;	// 구름 잔류 시간
	public float		darkness_max = 0.01f;	// 구름 하나의 불투명도
	public int			displayWidth = 0;		// 구름 디스플레이 가로 사이즈
	public int			displayHeight = 0;		// 구름 디스플레이 세로 사이즈
	public float		speed_k_value = 0.7f;	// 구름 속도 (칸/초)
	public float		move_y = 1f;			// 구름 y 이동 방향이 바뀌는 시간
	public int			quality = 5;			// 구름 생성 구역 수
	public float		density = 0.02f;		// 칸당 구름 수
	public float		clouds_size = 40f;		// 구름 크기 (칸)
	public float		transparency_extra = 0.6f;	// 구름마다 더해지는 불투명도 비율 (0.6 = 최대 60%)

	//////////////////////////////////////////////////////////////////////////
	//private Member Variable
	private class Cloud
	{
		public UIWidget	widget;
		public int		zone;
		public float	age;
		public float	alpha;
		public Vector2	velocity;
	}

	private List<Cloud>		m_CloudList = new List<Cloud>();
	private float			m_CellWidth;
	private float			m_CellHeight;
	private float			m_MoveYDeltaTime = 0f;

	void Start()
	{
		m_CellWidth = (float)displayWidth / width;
		m_CellHeight = (float)displayHeight / height;

		// Every zone starts full, with puffs at random ages so they do not all fade together.
		int perZone = Mathf.RoundToInt(density * width * height / quality);
		for (int zone = 0; zone < quality; ++zone)
		{
			for (int i = 0; i < perZone; ++i)
			{
				Cloud cloud = new Cloud();
				cloud.widget = MakeCloudWidget();
				SpawnCloud(cloud, zone);
				cloud.age = Random.Range(0f, clouds_lifetime);
				m_CloudList.Add(cloud);
			}
		}
	}

	void Update()
	{
		float deltaTime = Time.deltaTime;

		m_MoveYDeltaTime += deltaTime;
		bool changeY = m_MoveYDeltaTime >= move_y;
		if (changeY)
		{
			m_MoveYDeltaTime = 0f;
		}

		foreach (Cloud cloud in m_CloudList)
		{
			cloud.age += deltaTime;
			if (changeY)
			{
				cloud.velocity.y = Random.Range(-0.5f, 0.5f) * speed_k_value * m_CellHeight;
			}

			Vector3 pos = cloud.widget.transform.localPosition;
			pos.x += cloud.velocity.x * deltaTime;
			pos.y += cloud.velocity.y * deltaTime;
			cloud.widget.transform.localPosition = pos;

			// A puff past its lifetime or out of the display area starts over in its zone.
			if (cloud.age >= clouds_lifetime || Mathf.Abs(pos.x) > displayWidth * 0.5f || Mathf.Abs(pos.y) > displayHeight * 0.5f)
			{
				SpawnCloud(cloud, cloud.zone);
			}

			// Fades in over the first half of its life and out over the second.
			cloud.widget.alpha = cloud.alpha * Mathf.Sin(Mathf.PI * Mathf.Clamp01(cloud.age / clouds_lifetime));
		}
	}

	//////////////////////////////////////////////////////////////////////////
	//private Member Function
	private UIWidget MakeCloudWidget()
	{
		GameObject cloudObj = new GameObject("Cloud");
		cloudObj.transform.parent = this.transform;
		cloudObj.transform.localScale = Vector3.one;
		cloudObj.layer = this.gameObject.layer;

		return cloudObj.AddComponent<UITexture>();
	}

	private void SpawnCloud(Cloud cloud, int zone)
	{
		cloud.zone = zone;
		cloud.age = 0f;

		// Zone columns: with width 80 and 5 zones, zone 2 covers cells 32 to 47.
		float zoneWidth = (float)displayWidth / quality;
		float x = -displayWidth * 0.5f + zoneWidth * (zone + Random.value);
		float y = (Random.value - 0.5f) * displayHeight;
		cloud.widget.transform.localPosition = new Vector3(x, y, 0f);

		float size = clouds_size * Random.Range(0.5f, 1f);
		cloud.widget.width = Mathf.Max(2, (int)(size * m_CellWidth));
		cloud.widget.height = Mathf.Max(2, (int)(size * m_CellHeight));

		cloud.alpha = darkness_max * (1f + Random.Range(0f, transparency_extra));
		cloud.widget.color = new Color(1f, 1f, 1f, 0f);

		cloud.velocity = new Vector2(speed_k_value * m_CellWidth * Random.Range(0.5f, 1.5f), Random.Range(-0.5f, 0.5f) * speed_k_value * m_CellHeight);
	}
}
