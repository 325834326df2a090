/*
 * Spins the object each frame by rotationsPerSecond full turns per second on each axis, using
 * scaled time. The default -0.5 on z is half a turn per second.
 */
using UnityEngine;

public class RotationEffect : MonoBehaviour
{
	public Vector3 rotationsPerSecond = new Vector3(0f,0f,-0.5f);
	
	void Update ()
	{
		if (this.gameObject != null)
			ApplyDelta(Time.deltaTime);
	}
	


	private void ApplyDelta (float delta)
	{
		// Turns become degrees: 0.5 turns per second over 0.02 s gives 3.6°.
		delta *= 360f;

		Quaternion rot = Quaternion.Euler(rotationsPerSecond * delta);

			if (this.gameObject != null)
				this.gameObject.transform.rotation = this.gameObject.transform.rotation * rot;
	}
}
