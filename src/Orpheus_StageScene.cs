using UnityEngine;

/// <summary> 스테이지씬 </summary>
public class Orpheus_StageScene : FadableScene
{
    /// <summary> 게임 UI 루트 오브젝트 </summary>
    private GameObject m_GameUIRootObj;

    /// <summary> 패널 오브젝트 </summary>
    private GameObject m_PanelObj;

    public GameObject PanelObj
    {
        get { return this.m_PanelObj; }
    }

    /// <summary> 스테이지 오브젝트 </summary>
    private GameObject m_StageObj;

    /// <summary> 스테이지 UI 오브젝트 참조 </summary>
    public Orpheus_StageUI m_StageUI { get; private set; }

    /// <summary> 다음 챕터 인덱스 </summary>
    public int m_NextChapterIndex { get; private set; }

    /// <summary> 다음 스테이지 인덱스 </summary>
    public int m_NextStageIndex { get; private set; }

    /// <summary> 스테이지 스크립트 참조 </summary>
    public Stage m_Stage { get; private set; }

    /// <summary> 리소스 경로 </summary>
    private const string SCENE_RES_PATH = "Prefabs/Orpheus_StageScene/";

    private float temp_cameraOrthographicSize;
    private Rect temp_CameraPixelRect;
    private bool bgSpriteCheck;

    /// <summary> 씬 불러오기 </summary>
    public override void LoadScene()
    {
        // The camera size and pixel rect are saved so DestroyScene can put them back for the next
        // scene.
        this.temp_cameraOrthographicSize = GL.Inst.UICamera.orthographicSize;

        // Taller screen ratios get a larger orthographic size, 427, 480 or 520, so the UI fits the
        // extra height; unknown ratios use 427.
        switch (GL.Inst.ScreenRatioInfo)
        {
            case GL.ScreenRatio.R_3__4:
            case GL.ScreenRatio.R_9__16:
                GL.Inst.UICamera.orthographicSize = 427;
                break;
            case GL.ScreenRatio.R_9__18_5:
                GL.Inst.UICamera.orthographicSize = 480;
                break;
            case GL.ScreenRatio.R_9__19_5:
                GL.Inst.UICamera.orthographicSize = 520;
                break;
            default:
                GL.Inst.UICamera.orthographicSize = 427;
                break;
        }

        this.bgSpriteCheck = GL.Inst.BgSpriteCheck;
        this.temp_CameraPixelRect = GL.Inst.UICamera.pixelRect;
        GL.Inst.AdjustUICameraPixelRect_9_16(GL.Inst.UICamera);

        m_ShowBGPattern = true;
        m_BGColor = Color.black;

        // The base scene load runs after the camera is set and the background options are chosen.
        base.LoadScene();

        // Objects must be found before InitScripts, which uses m_StageUI and m_Stage.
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
        // Both objects are destroyed before the camera is restored.
        Object.Destroy(m_PanelObj);
        Object.Destroy(m_StageObj);

        GL.Inst.UICamera.orthographicSize = this.temp_cameraOrthographicSize;
        GL.Inst.UICameraPixelRect(this.temp_CameraPixelRect);

        base.DestroyScene();
    }

    /// <summary> 씬 갱신 </summary>
    public override void UpdateScene()
    {
        base.UpdateScene();
    }

    /// <summary> 오브젝트들 찾기 </summary>
    private void FindGameObjects()
    {
        m_GameUIRootObj = GL.Inst.GameUIRootObj;

        // 패널 할당
        m_PanelObj = (Object.Instantiate(Resources.Load(SCENE_RES_PATH + "Orpheus_StagePanel")) as GameObject);
        // Parenting under the game UI root puts the panel under that root's UI hierarchy.
        m_PanelObj.transform.parent = m_GameUIRootObj.transform;

        // 스크립트 컴포넌트 설정
        m_StageUI = m_PanelObj.transform.Find("StageUI").gameObject.AddComponent<Orpheus_StageUI>();
        // Both components are added at run time, so each load gets fresh instances on the new
        // panel.
        m_Stage = m_PanelObj.transform.Find("Stage").gameObject.AddComponent<Stage>();
    }

    /// <summary> 스크립트들 초기화 </summary>
    private void InitScripts()
    {
        // 스테이지 UI 초기화
        m_StageUI.StageInit(this);

        // 스테이지 초기화
        m_Stage.StageInit(m_StageUI);



        // BGM 시작
        GL.Inst.SoundMgr.PlaySceneSound(GLEnum.SoundPlayType.Loop, "BGM_StageScene");
    }

    /// <summary> 스테이지 씬으로 진입 </summary>
    public void StageSceneEnter()
    {
        LaunchNextScene(GLEnum.SceneType.Orpheus_Stage, true);
    }

    /// <summary> 비주얼 노벨 씬으로 진입하기 </summary>
    /// <param name="_visualNovelID"> 비주얼 노벨 ID </param>
    public void VNSceneEnter(int _visualNovelID)
    {
        // Does nothing until FindGameObjects has set m_StageUI.
        if (m_StageUI != null)
        {
            // 튜토리얼 씬 실행
            m_StageUI.TutorialVNSceneEnter(_visualNovelID);
        }
    }
}
