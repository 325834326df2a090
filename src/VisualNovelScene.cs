/*
 * Plays a visual novel: LoadScene prepares a black, unpatterned fade background, takes the current
 * novel data, instantiates the root prefab, fits its camera and attaches a VisualNovelUI wired to
 * this scene. LateLoadScene starts playback at once when scene data is present, or first fetches
 * it from the server. When the novel ends, FinishVisualNovel either offers to continue a replay,
 * loading the next novel's bundle and reloading this scene, or hands off to VisualNovelEnd, which
 * routes by GL.Inst.m_GameVNMode to a stage, the main scene or a result popup. Territory, shrine
 * and kingdom transitions fetch server info before the scene changes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class VisualNovelScene : FadableScene {
    /// <summary>
    /// The folder prefix passed to Resources.Load; the "VisualNovelRoot" prefab must sit at this
    /// path under a Resources folder.
    /// </summary>
    private const string SCENE_RES_PATH = "Prefabs/VisualNovelScene/";

    /// <summary>
    /// Parent of the camera and UI objects; destroying it in DestroyScene also removes those
    /// children.
    /// </summary>
    private GameObject m_VisualNovelRootObj;
    private GameObject m_VisualNovelCamObj;
    private GameObject m_VisualNovelUIObj;
    private Camera m_VisualNovelCam;
    private VisualNovelUI m_VisualNovelUI;
    private VisualNovelData m_VisualNovelData;
    /// <summary>
    /// Set in FinishVisualNovelCallBack and read in VisualNovelLogListCallBack, so it carries the
    /// replay target across the asynchronous bundle load.
    /// </summary>
    private int nextVNID;

    public VisualNovelScene() {
        
    }

    public override void LoadScene() {
        m_ShowBGPattern = false;
        m_BGColor       = Color.black;
        base.LoadScene();

        // Must be set before InitScripts hands it to the UI and before LateLoadScene checks
        // IsExistSceneData.
        m_VisualNovelData = DM.Inst.VNDataMgr.CurrVisualNovelData;

        // Must run first, because the camera adjustment and InitScripts both use the objects it
        // finds.
        FindGameObjects();
        GL.Inst.AdjustCameraPixelRect(m_VisualNovelCam);

        InitScripts();
    }

    public override void LateLoadScene() {
        // Both branches hide the loading popup; without scene data the novel is requested from the
        // server by its ID.
        if (m_VisualNovelData.IsExistSceneData) {
            GL.Inst.HideLoadingPopup();
            LaunchScene();
        }
        else {
            //-서버에서 SceneData 획득처리
            GL.Inst.HttpNetMgr.VisualNovelSceneDataList(m_VisualNovelData.ID, delegate (CommonCBData cbData) {
                GL.Inst.HideLoadingPopup();

                // FinishVisualNovel is passed to the check; if the check fails, the UI object is
                // deactivated so nothing plays.
                if (GL.Inst.CheckNTCommonCBData(cbData, FinishVisualNovel)) {
                    // PrepareLoadScene builds the sound list only when scene data already exists,
                    // so in this path it is built here, after the server has supplied the data.
                    GL.Inst.SoundMgr.MakeSceneSoundList(GL.Inst.SceneMgr.CurrSceneType);
                    LaunchScene();
                }
                else {
                    m_VisualNovelUI.gameObject.SetActive(false);
                }
            });
        }

    }

    private void LaunchScene() {
        // The UI starts its scene before the fade-in begins.
        m_VisualNovelUI.LaunchScene();
        DoFadeIn();
    }

    public override void DestroyScene() {
        Object.Destroy(m_VisualNovelRootObj);
        GL.Inst.SoundMgr.StopAllGlobalSound();
        base.DestroyScene();
    }

    public override void UpdateScene() {
        base.UpdateScene();
    }

    public override void OnApplicationPause(bool pause) {

        if (pause) {
        }
        else {
            // Pausing does nothing; on resume, server time is synced unless
            // GL.Inst.IsExternalProcessing is set.
            if (!GL.Inst.IsExternalProcessing)
                GL.Inst.TimeMgr.SyncServerData();
        }
    }

    public override void OnApplicationQuit() {

    }

    public override void LaunchNextScene(GLEnum.SceneType nextSceneType, bool isReload) {
        switch(nextSceneType) {
            // Both shrine and territory requests fetch territory info, and its callback always
            // moves to TerritoryScene, never ShrineScene.
            case GLEnum.SceneType.TerritoryScene:
            case GLEnum.SceneType.ShrineScene:
                GL.Inst.HttpNetMgr.TerritoryInfo(TerritoryInfoCallBack);
                break;
            case GLEnum.SceneType.KingdomScene:
                // The kingdom identified by CurrKingdomID is fetched before KingdomScene loads.
                GL.Inst.HttpNetMgr.KingdomInfo(DM.Inst.UserInfoData.CurrKingdomID, KingdomInfoCallBack);
                break;
            case GLEnum.SceneType.WorldScene:
                    base.LaunchNextScene(nextSceneType, isReload);
                break;
            default:
                base.LaunchNextScene(nextSceneType, isReload);
                break;
        }
    }

    protected override void PrepareLoadScene() {
        if (DM.Inst.VNDataMgr.CurrVisualNovelData.IsExistSceneData) {
            GL.Inst.SoundMgr.MakeSceneSoundList(GL.Inst.SceneMgr.CurrSceneType);
        }
    }

    // 다음 동작 호출 목록.
    public void VisualNovelEnd() {

        // Cleared before the mode switch, so every branch below starts without replay data.
        DM.Inst.VNDataMgr.ClearReplayData();

        switch (GL.Inst.m_GameVNMode)
        {
            // 챕터 시작시 재생되는 튜토리얼 비쥬얼노벨 끝난 후
            case GLEnum.GameVNMode.TutorialVN:
            {
                // 다음은 각 게임의 스테이지로 이동.
                GL.Inst.ShowLoadingPopup();
                // Saved before the stage scene is requested.
                GL.Inst.LocalDataMgr.m_StageInfo.TutorialOpenSave();
                LaunchNextScene(GLEnum.SceneType.Orpheus_Stage, false);
            }
            break;

            // 각 게임의 클리어 보상 비쥬얼노벨 끝난 후
            case GLEnum.GameVNMode.RewardVN:
            {
                // 다음 스테이지 인덱스 기록.
                bool _isNext =  GL.Inst.LocalDataMgr.m_StageInfo.SetNextStageIndex();
                if (_isNext) {
                    // 다음 스테이지로 진행할것인지 물어보도록.

                    ChoicePopup _popup = GL.Inst.PopupMgr.ShowPopup<ChoicePopup>();
                    _popup.m_BtnType = ChoicePopup.BtnType.No;
                    _popup.m_Message = GL.Inst.LocalStringMgr.GetMessageString(GLEnum.MessageStringType.NextStageChoice);
                    // Any answer other than Yes sends the player to Orpheus_Main.
                    _popup.ExitButtonCallBack = delegate (ChoicePopup.BtnType _btnType) {
                        if (_btnType == ChoicePopup.BtnType.Yes) {
                            // Reads the stage at indexChapter/indexStage, which SetNextStageIndex
                            // has just advanced. A tutorialVNID of 0 or less goes straight to
                            // Orpheus_Stage; for example, 5 first plays tutorial novel 5.
                            int _vnId = GL.Inst.LocalDataMgr.m_StageInfo.chapter[GL.Inst.LocalDataMgr.m_StageInfo.indexChapter].stage[GL.Inst.LocalDataMgr.m_StageInfo.indexStage].tutorialVNID;
                            if (_vnId > 0) {
                                // 비쥬얼노벨 진행!
                                GL.Inst.VNMgr.VNSceneEnter(GLEnum.GameVNMode.TutorialVN, _vnId);
                            }
                            else {
                                GL.Inst.ShowLoadingPopup();
                                LaunchNextScene(GLEnum.SceneType.Orpheus_Stage, false);
                            }
                        }
                        else {
                            // 다음은 챕터 선택 씬으로 가도록 하자.
                            GL.Inst.ShowLoadingPopup();
                            LaunchNextScene(GLEnum.SceneType.Orpheus_Main, false);
                        }
                    };
                }
                else {
                    // 다음은 챕터 선택 씬으로 가도록 하자.
                    GL.Inst.ShowLoadingPopup();
                    LaunchNextScene(GLEnum.SceneType.Orpheus_Main, false);
                }
            }
            break;

            // 스테이지의 마지막 씬.
            case GLEnum.GameVNMode.FinishVN:
            {
                // Saved before either branch runs.
                GL.Inst.LocalDataMgr.m_StageInfo.TutorialOpenSave();
                
                // A None result means there is no pending game result, so the flow goes to the
                // main menu. Otherwise the result popup takes over navigation.
                if (GL.Inst.LocalDataMgr.m_GameResultPopupInfo.m_PopupType == Utile.Enums.GameResult.None) {
                    // 다음은 챕터 선택 씬으로 가도록 하자.
                    GL.Inst.ShowLoadingPopup();
                    LaunchNextScene(GLEnum.SceneType.Orpheus_Main, false);    
                }
                else {
                    // The popup receives this scene and takes over navigation, so no scene change
                    // is requested here.
                    GL.Inst.LocalDataMgr.m_GameResultPopupInfo.Show_GameResultPopup(this);
                }
            }
            break;

            // 그외
            default:
            {
                // 다음은 챕터 선택 씬으로 가도록 하자.
                GL.Inst.ShowLoadingPopup();
                LaunchNextScene(GLEnum.SceneType.Orpheus_Main, false);
            }
            break;
        }
    }

    public void FinishVisualNovel(bool dummy = false) {
        // A queued replay quest leads to a confirm popup whose answer reaches
        // FinishVisualNovelCallBack; otherwise the end flow runs at once.
        if (DM.Inst.VNDataMgr.IsNextReplayQuest()) {
            // 이어서 재생할것인지 물어보도록.
            GL.Inst.ShowConfirmPopup(GLEnum.MessageStringType.ReplayContinueTitle, GLEnum.MessageStringType.ReplayContinueMessage, FinishVisualNovelCallBack);
        }
        else {
            VisualNovelEnd();
        }
    }

    public void ShowBattleInfo(int nextVNLogID, long battleLogID) {
    }

    #region CALLBACK
    private void FinishVisualNovelCallBack(bool isOK) {
        if (isOK) {
            GL.Inst.ShowLoadingPopup();
            // Builds the bundle location from this ID. For example, ID 12 gives the file
            // "VisualNovelJson_<language>_12", the path
            // "JsonAssetBundles/VN_SceneData/<platform>/VisualNovelJson_<language>_12" and the
            // bundle file "vnSceneData_12.json".
            nextVNID = DM.Inst.VNDataMgr.GetNextReplayQuest();
            string FileName = string.Format("VisualNovelJson_{0}_{1}", GL.Inst.LocalDataMgr.GetLanguageText(), nextVNID);
            string _path = string.Format("JsonAssetBundles/VN_SceneData/{0}/{1}", LocalDataManager.GetPlatformText(), FileName);
            string _bundleDataFileName = "vnSceneData_" + nextVNID + ".json";
            // When isEditorC is set, the data is loaded by ID alone, and the path strings built
            // above go unused.
            if (GL.Inst.LocalDataMgr.isEditorC) {
                GL.Inst.LocalDataMgr.VNBundleDataLoad(nextVNID, VisualNovelLogListCallBack);
            }
            else {
                GL.Inst.LocalDataMgr.VNBundleDataLoad(_path, _bundleDataFileName, VisualNovelLogListCallBack);
            }
        }
        else {
            VisualNovelEnd();
        }
    }
    
    private void VisualNovelLogListCallBack(string _string) {
        // The loaded JSON is applied only while HasCurrVisualNovelLogEnd is true; otherwise the
        // flow ends.
        if (DM.Inst.VNDataMgr.HasCurrVisualNovelLogEnd()) {
            LocalDataManager.VisualNovelSceneData _nscData = JsonUtility.FromJson<LocalDataManager.VisualNovelSceneData>(_string);
            // The parsed scene data is stored on the novel for nextVNID before the current log is
            // cleared.
            DM.Inst.VNDataMgr.GetVisualNovelData(nextVNID).ExtractVNSceneData(_nscData);

            DM.Inst.VNDataMgr.ClearCurrVisualNovelLogData();
            VisualNovelLogData _logData = new VisualNovelLogData();
            // The new log entry is built from the last element of SceneDataList; an empty list
            // makes the index -1 and throws.
            _logData.SceneID = _nscData.SceneDataList[_nscData.SceneDataList.Count - 1].SceneID;
            // A SceneMode of 1 maps to Finish. Any other value maps to MoveNext.
            _logData.SceneMode = (_nscData.SceneDataList[_nscData.SceneDataList.Count - 1].SceneMode == 1) ? GLEnum.VNSceneMode.Finish : GLEnum.VNSceneMode.MoveNext;
            DM.Inst.VNDataMgr.AddCurrVisualNovelLogData(_logData);
            // The replay queue advances first, and then the reload with isReload true runs this
            // scene's load cycle again on the new current data.
            DM.Inst.VNDataMgr.SetNextReplayQuest();
            GL.Inst.SceneMgr.CurrScene.LaunchNextScene(GLEnum.SceneType.VisualNovelScene, true);
        }
        else {
            //-씬에서 다 조회했다는 얘기.
            Debug.Log("DEV_Log_ VisualNovelScene > VisualNovelLogListCallBack - 2");
            VisualNovelEnd();
        }
    }
    #endregion

    #region FINDGAMEOBJECTS
    private void FindGameObjects() {
        // If the prefab is missing, Resources.Load returns null and the instantiation fails here.
        m_VisualNovelRootObj = Object.Instantiate(Resources.Load(SCENE_RES_PATH + "VisualNovelRoot")) as GameObject;
        // These paths are relative to the root prefab, so renaming or moving those children breaks
        // the lookups.
        m_VisualNovelCamObj = m_VisualNovelRootObj.transform.Find("VisualNovelCamera").gameObject;
        m_VisualNovelUIObj = m_VisualNovelRootObj.transform.Find("VisualNovelPanel/VisualNovelUI").gameObject;

        m_VisualNovelCam = m_VisualNovelCamObj.GetComponent<Camera>();
    }
    #endregion

    #region INIT
    private void InitScripts() {
        // The component is added at runtime and receives the scene, data manager, data and camera
        // before LaunchScene calls into it.
        m_VisualNovelUI = m_VisualNovelUIObj.AddComponent<VisualNovelUI>();
        m_VisualNovelUI.m_VisualNovelScene = this;
        m_VisualNovelUI.m_VisualNovelDataMgr = DM.Inst.VNDataMgr;
        m_VisualNovelUI.m_VisualNovelData = m_VisualNovelData;
        m_VisualNovelUI.m_VisualNovelCamera = m_VisualNovelCam;
    }
    #endregion

    #region CALLBACK
    private void KingdomActionListCallBack(CommonCBData cbData) {
        if (GL.Inst.CheckNTCommonCBData(cbData)) {
            LaunchNextScene(DM.Inst.VNDataMgr.NextSceneType, false);
        }
    }

    private void TerritoryInfoCallBack(CommonCBData cbData) {
        if (GL.Inst.CheckNTCommonCBData(cbData)) {
            // A player whose kingdom type is None goes through an extra server check first; either
            // way a successful reply ends in TerritoryScene.
            if (DM.Inst.UserInfoData.KingdomType == GLEnum.KingdomType.None) {
                GL.Inst.HttpNetMgr.CheckTerrKingdomType(CheckTerrKingdomTypeCallBack);
            }
            else {
                // Calls the base version, because this class's override would request territory
                // info again for TerritoryScene and loop.
                base.LaunchNextScene(GLEnum.SceneType.TerritoryScene, false);
            }
        }
    }

    private void CheckTerrKingdomTypeCallBack(CommonCBData cbData) {
        if (GL.Inst.CheckNTCommonCBData(cbData)) {
            base.LaunchNextScene(GLEnum.SceneType.TerritoryScene, false);
        }
    }

    private void KingdomInfoCallBack(CommonCBData cbData) {
        if (GL.Inst.CheckNTCommonCBData(cbData)) {
            // Calls the base version for the same reason: the override would fetch kingdom info
            // again.
            base.LaunchNextScene(GLEnum.SceneType.KingdomScene, false);
        }
    }
    #endregion
}
