/*
 * At Start, gives this object's renderer its own copy of the shared material with renderQueue set,
 * so its draw order changes without affecting other users of that material. The copy is destroyed
 * along with this component.
 */
using UnityEngine;

public class SetRenderQueue : MonoBehaviour 
{
	public int renderQueue = 3200;
	
	private Material mMat = null;
	
	// Use this for initialization
	void Start () 
	{
		Renderer pRenderer = GetComponent<Renderer>();
		
		if ( pRenderer == null )
		{
			ParticleSystem particle = GetComponent<ParticleSystem>();
			
			if ( particle != null)
			{
				pRenderer = particle.GetComponent<Renderer>();
			}
		}
			
		if (pRenderer != null)
		{
			mMat = new Material(pRenderer.sharedMaterial );
			mMat.renderQueue = renderQueue;

			pRenderer.material = mMat;
		}
	}
	
	void OnDestroy()
	{
		if (mMat != null)
		{
			Destroy(mMat);
		}
	}
	
}
