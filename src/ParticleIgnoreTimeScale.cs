/*
 * While the game is paused (timeScale under 0.01), advances the particle system by unscaled frame
 * time so it keeps playing.
 */
using UnityEngine;

public class ParticleIgnoreTimeScale : MonoBehaviour
{
	public ParticleSystem m_ParticleSystem = null;
	
	void Update ()
	{
		if( Time.timeScale < 0.01f )
		{
			m_ParticleSystem.Simulate( Time.unscaledDeltaTime, true, false );
		}
	}
}
