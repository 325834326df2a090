using UnityEngine;

/// <summary> 메인씬 (챕터 지도) </summary>
public class Orpheus_MainScene : FadableScene
{
    /// <summary> 게임 UI 루트 오브젝트 </summary>
    private GameObject m_GameUIRootObj;

    /// <summary> 패널 오브젝트 </summary>
    private GameObject m_PanelObj;

    /// <summary> 메인 UI 참조 </summary>
    private Orpheus_MainUI m_MainUI;

    /// <summary> 리소스 경로 </summary>
    private const string SCENE_RES_PATH = "Prefabs/Orpheus_MainScene/";

    /// <summary> 씬 불러오기 </summary>
    public override void LoadScene()
    {
        m_ShowBGPattern = true;
        m_BGColor = Color.black;

        base.LoadScene();

        // The UI must have its scene before its Start runs, which builds the stage icons with it.
        FindGameObjects();
        InitScripts();

        GL.Inst.HideLoadingPopup();
    }

    /// <summary> 씬 늦은 불러오기 </summary>
    public override void LateLoadScene()
    {
        DoFadeIn();
    }

    /// <summary> 씬 파괴 </summary>
    public override void DestroyScene()
    {
        // Orpheus_MainUI.OnDestroy takes the map content with it.
        Object.Destroy(m_PanelObj);

        base.DestroyScene();
    }

    /// <summary> 오브젝트들 찾기 </summary>
    private void FindGameObjects()
    {
        m_GameUIRootObj = GL.Inst.GameUIRootObj;

        // 패널 할당
        m_PanelObj = Object.Instantiate(Resources.Load(SCENE_RES_PATH + "Orpheus_MainPanel")) as GameObject;
        m_PanelObj.transform.parent = m_GameUIRootObj.transform;

        // The UI goes on a child of its own: its buttons call the first script on that object.
        m_MainUI = m_PanelObj.transform.Find("MainUI").gameObject.AddComponent<Orpheus_MainUI>();
    }

    /// <summary> 스크립트들 초기화 </summary>
    private void InitScripts()
    {
        m_MainUI.SetMainScene(this);

        // BGM 시작
        GL.Inst.SoundMgr.PlaySceneSound(GLEnum.SoundPlayType.Loop, "BGM_MainScene");
    }

    /// <summary> 스테이지 씬으로 진입 </summary>
    public void StageSceneEnter()
    {
        LaunchNextScene(GLEnum.SceneType.Orpheus_Stage, false);
    }

    /// <summary> 비주얼 노벨 씬으로 진입하기 (스테이지 튜토리얼) </summary>
    /// <param name="_visualNovelID"> 비주얼 노벨 ID </param>
    public void VNSceneEnter(int _visualNovelID)
    {
        m_MainUI.TutorialVNSceneEnter(_visualNovelID);
    }
}
