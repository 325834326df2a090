/*
 * Abstract base for scenes: subclasses must implement LoadScene and DestroyScene, and may override
 * the empty lifecycle hooks.
 */
using UnityEngine;

public abstract class SceneBase
{
	public const float CAMERA_ZOOM_DEF	= 320;
	public const float CAMERA_ZOOM_IN	= 200;
	private const float CAMERA_ZOOM_OUT	= 400;

	protected Camera		m_Camera;
	protected UITexture		m_BGTexture;

	protected float CameraMaxZoom
	{
		// The smaller of GL's maximum camera size for the background width and 400; it needs
		// m_Camera and m_BGTexture set first.
		get { return Mathf.Min(GL.Inst.GetMaxCamSize(m_Camera, m_BGTexture.width), CAMERA_ZOOM_OUT); }
	}

	// virtual Methods ================================================>	
	public abstract void LoadScene();
	public abstract void DestroyScene();

	public virtual void LateLoadScene()					{}
	public virtual void LateLoadSceneInterval()			{}
	public virtual void UpdateScene()					{}
	public virtual void UpdateGUI()						{}
	public virtual void OnApplicationPause(bool pause)	{}
	public virtual void OnApplicationQuit()				{}
	public virtual void LaunchNextScene(GLEnum.SceneType nextSceneType, bool isReload = false)		{}
}
