using UnityEngine;
using System.Collections;

/// <summary>
/// Owns the current scene object: switches scenes after the fade-out delay and drives the scene's
/// per-frame and application callbacks.
/// </summary>
[AddComponentMenu("Project/Global/Managers/SceneManager")]
public class SceneManager : MonoBehaviour
{
	#region Member Variables
	private SceneBase			m_CurrScene = null;
	private GLEnum.SceneType	m_CurrSceneType = GLEnum.SceneType.None;
	private GLEnum.SceneType	m_PrevSceneType = GLEnum.SceneType.None;

	// 씬 전환 대기 중 (중복 요청 무시)
	private bool				m_IsLaunching = false;
	#endregion

	#region Init
	public void Init()
	{
	}
	#endregion

	public SceneBase CurrScene { get { return m_CurrScene; } }
	public GLEnum.SceneType CurrSceneType { get { return m_CurrSceneType; } }
	public GLEnum.SceneType PrevSceneType { get { return m_PrevSceneType; } }

	/// <summary>
	/// Switches to sceneType once delaySec has passed (the caller's fade-out). A reload builds the
	/// same scene type anew; a request made while another switch is waiting is ignored.
	/// </summary>
	public void LaunchScene(GLEnum.SceneType sceneType, float delaySec, bool isReload)
	{
		if (m_IsLaunching)
		{
			GL.Inst.DebugLogWarning("SceneManager::LaunchScene(" + sceneType + ") : already launching");
			return;
		}

		m_IsLaunching = true;
		StartCoroutine(LaunchSceneInternal(sceneType, delaySec));
	}

	#region MonoBehaviour
	void Update()
	{
		if (m_CurrScene != null)
			m_CurrScene.UpdateScene();
	}

	void OnApplicationPause(bool pause)
	{
		if (m_CurrScene != null)
			m_CurrScene.OnApplicationPause(pause);
	}

	void OnApplicationQuit()
	{
		if (m_CurrScene != null)
			m_CurrScene.OnApplicationQuit();
	}
	#endregion

	#region Utilities
	/// <summary>
	/// The scene types are switched before the new scene is built, because the scenes read them in
	/// their constructor and LoadScene. LateLoadScene runs a frame later, once the components the
	/// scene added have started.
	/// </summary>
	private IEnumerator LaunchSceneInternal(GLEnum.SceneType sceneType, float delaySec)
	{
		if (delaySec > 0f)
			yield return new WaitForSeconds(delaySec);

		GLEnum.SceneType prevSceneType = m_PrevSceneType;
		m_PrevSceneType = m_CurrSceneType;
		m_CurrSceneType = sceneType;

		SceneBase newScene = CreateScene(sceneType);
		if (newScene == null)
		{
			Debug.LogError("SceneManager::LaunchScene() : not supported scene " + sceneType);
			m_CurrSceneType = m_PrevSceneType;
			m_PrevSceneType = prevSceneType;
			m_IsLaunching = false;
			yield break;
		}

		if (m_CurrScene != null)
			m_CurrScene.DestroyScene();

		m_CurrScene = newScene;
		m_CurrScene.LoadScene();
		m_IsLaunching = false;

		yield return null;

		// 그 사이 다른 씬으로 바뀌었으면 하지 않는다
		if (m_CurrScene == newScene)
			m_CurrScene.LateLoadScene();
	}

	private SceneBase CreateScene(GLEnum.SceneType sceneType)
	{
		switch (sceneType)
		{
			case GLEnum.SceneType.LogoScene:			return new LogoScene();
			case GLEnum.SceneType.Orpheus_Main:			return new Orpheus_MainScene();
			case GLEnum.SceneType.Orpheus_Stage:		return new Orpheus_StageScene();
			case GLEnum.SceneType.VisualNovelScene:		return new VisualNovelScene();
		}
		return null;
	}
	#endregion
}
