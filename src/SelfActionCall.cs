/*
 * Actions on this object's own GameObject: DestroySelf removes it and DeactiveSelf hides it.
 */
using UnityEngine;

public class SelfActionCall : MonoBehaviour {

	public void DestroySelf () 
	{
		GameObject.Destroy( this.gameObject );
	}
	
	public void DeactiveSelf()
	{
		this.gameObject.SetActive(false);
	}
	
	
}
