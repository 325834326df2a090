using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Plays a visual-novel story from any scene: sets the game's VN mode, loads the story's scene data
/// from its bundle and launches the visual-novel scene. It sits on the manager object, so a load
/// started here outlives the scene that asked for it.
/// </summary>
[AddComponentMenu("Project/Global/Managers/VNManager")]
public class VNManager : MonoBehaviour
{
	public void Init()
	{
	}

	/// <summary>
	/// The mode decides where VisualNovelScene.VisualNovelEnd goes once the story is over.
	/// </summary>
	public void VNSceneEnter(GLEnum.GameVNMode _gameVNMode, int _visualNovelID)
	{
		GL.Inst.m_GameVNMode = _gameVNMode;
		StartCoroutine(GetSceneData(_visualNovelID));
	}

	IEnumerator GetSceneData(int _visualNovelID)
	{
		// One frame lets the caller finish (a popup closing, a button sound) before the load.
		yield return null;

		string fileName = string.Format("VisualNovelJson_{0}_{1}", GL.Inst.LocalDataMgr.GetLanguageText(), _visualNovelID);
		string pathFileName = string.Format("JsonAssetBundles/VN_SceneData/{0}/{1}", LocalDataManager.GetPlatformText(), fileName);
		string bundleName = "vnSceneData_" + _visualNovelID + ".json";

		GL.Inst.ShowLoadingPopup();
		Action<string> callback = (string _string) =>
		{
			LocalDataManager.VisualNovelSceneData _data = JsonUtility.FromJson<LocalDataManager.VisualNovelSceneData>(_string);
			DM.Inst.VNDataMgr.GetVisualNovelData(_visualNovelID).ExtractVNSceneData(_data);

			GL.Inst.SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal);
			DM.Inst.VNDataMgr.SetCurrVisualNovel(_visualNovelID, null, GL.Inst.SceneMgr.CurrSceneType);
			DM.Inst.VNDataMgr.ClearCurrVisualNovelLogData();
			// Reload, so that a story started from within a story (the next stage's tutorial after a
			// reward story) gets a fresh scene instead of being ignored as the same scene.
			GL.Inst.SceneMgr.CurrScene.LaunchNextScene(GLEnum.SceneType.VisualNovelScene, true);
		};

		if (GL.Inst.LocalDataMgr.isEditorC)
			GL.Inst.LocalDataMgr.VNBundleDataLoad(_visualNovelID, callback);
		else
			GL.Inst.LocalDataMgr.VNBundleDataLoad(pathFileName, bundleName, callback);
	}
}
