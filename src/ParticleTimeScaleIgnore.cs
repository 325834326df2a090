/*
 * Advances this object's particle system every frame by the real time elapsed since the last
 * frame, read from realtimeSinceStartup, so its playback ignores Time.timeScale.
 */
using UnityEngine;

public class ParticleTimeScaleIgnore : MonoBehaviour
{ 
	private double					lastTime;
	private ParticleSystem			particle;
	
	private void Awake() 
	{
		particle = GetComponent<ParticleSystem>();
	}

	void Start()
	{ 
		lastTime = Time.realtimeSinceStartup; 
	}
 
	void Update()
	{
		float delta     = Time.realtimeSinceStartup - (float)lastTime;
			
    	particle.Simulate(delta, true, false);
    	lastTime= Time.realtimeSinceStartup;
	}
}
