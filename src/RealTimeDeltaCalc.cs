/*
 * Measures real frame time regardless of timeScale. The first UpdateRealTimeDelta after Reset only
 * starts timing and returns 0.
 */
using UnityEngine;

public class RealTimeDeltaCalc
{
	private bool m_TimeStarted;
	private float m_StartTime;
	private float m_ActualTime;
	private float m_DeltaTime;

    public RealTimeDeltaCalc()
    {
		Reset();
    }

	public void Reset()
	{
		m_TimeStarted = false;
		m_StartTime = 0f;
		m_ActualTime = 0f;
		m_DeltaTime = 0f;
	}

	public void StartCalc()
	{
		Reset();
		m_TimeStarted = true;
		m_StartTime = Time.realtimeSinceStartup;
	}
	
	public float UpdateRealTimeDelta()
	{
		if(m_TimeStarted)
		{
	        float now = Time.realtimeSinceStartup;
	        float delta = now - m_StartTime;
			m_ActualTime += Mathf.Max( 0.0f, delta );
			// The delta is rounded to whole milliseconds and the rounding remainder is kept for
			// the next call. For example, 0.0167 s returns 0.017 and carries -0.0003.
			m_DeltaTime = 0.001f * Mathf.Round( m_ActualTime * 1000 );
			m_ActualTime -= m_DeltaTime;

			m_StartTime = now;
		}
		else
		{
			StartCalc();
		}
		
		return m_DeltaTime;
	}
}
