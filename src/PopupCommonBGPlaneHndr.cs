/*
 * Turns clicks on this background plane into a call of m_BGClickCallBack, and does nothing while
 * no callback is set.
 */
using UnityEngine;

[AddComponentMenu("Project/Popup/Common/PopupCommonBGPlaneHndr")]
public class PopupCommonBGPlaneHndr : MonoBehaviour {

	public System.Action m_BGClickCallBack;

	// Use this for initialization
	void Start () {
		GL.Inst.InstallButtonEvent(this.gameObject, this, "OnBGClick");
	}

	private void OnBGClick()
	{
		if(m_BGClickCallBack != null)
			m_BGClickCallBack();
	}
}
