/*
 * Calls m_CallBack each time m_Interval seconds pass, using scaled time or, with
 * m_IgnoreTimeScale, real time.
 */
using UnityEngine;
using System;

[AddComponentMenu("Project/ETC/SimpleLogic/SimpleTimer")]
public class SimpleTimer : MonoBehaviour 
{
    public Action       m_CallBack;
    public float        m_Interval = 0.0f;
    public bool         m_IgnoreTimeScale = false;

	private float		m_DeltaTime = 0.0f;
	private RealTimeDeltaCalc m_RealTimeDelta = null;

	// Use this for initialization
	void Start () 
	{
		m_DeltaTime = 0.0f;
		m_RealTimeDelta = new RealTimeDeltaCalc();
	}
	
	// Update is called once per frame
	void Update ()
	{
		m_DeltaTime += m_IgnoreTimeScale ? m_RealTimeDelta.UpdateRealTimeDelta() : Time.deltaTime;
		
		// The test is strictly greater, and there is at most one call per frame. With interval 1
		// and a 2.5 s frame, the callback runs once and 1.5 s carries over, so it runs again the
		// next frame.
		if( m_DeltaTime > m_Interval )
		{
			m_DeltaTime -= m_Interval;
			m_CallBack.Invoke();
		}
	}
}
