using UnityEngine;

public class Orpheus_Application : MonoBehaviour
{
    //==============================================================================
    // Init
    //==============================================================================
    //------------------------------------------------------------------------------
    public Orpheus_Application()
    {
    }

    //------------------------------------------------------------------------------
    void Start()
    {
        if (!PlayerPrefs.HasKey("LastMainMissionID"))
            PlayerPrefs.SetInt("LastMainMissionID", 100);

        // 게임매니저 Start
        GL.Inst.Start();
    }

    //------------------------------------------------------------------------------
    void Update()
    {
        CheckEscapeKey();
        CheckMenuKey();
        CheckNumKey();
    }

    //------------------------------------------------------------------------------
    void OnApplicationQuit()
    {
        // 게임매니저 OnApplicationQuit
        GL.Inst.OnApplicationQuit();
    }

    //------------------------------------------------------------------------------
    void CheckEscapeKey()
    {
        // 에디터 or 윈도우 ESC 키 눌림
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // 팝업 열려있으면 팝업만 제거
            if (GL.Inst.PopupMgr.HasPopup())
            {
                GL.Inst.PopupMgr.CloseLastPopup();
            }
            // 팝업 없으면
            else
            {
                switch (GL.Inst.SceneMgr.CurrSceneType)
                {
                    case GLEnum.SceneType.Orpheus_Stage:
                        {
                            Orpheus_StageScene scene = GL.Inst.SceneMgr.CurrScene as Orpheus_StageScene;
                        }
                        break;
                    case GLEnum.SceneType.LogoScene:
                    case GLEnum.SceneType.VisualNovelScene:
                        break;
                    default:
                        // 종료할꺼냐고 물어보기
                        GL.Inst.ShowConfirmPopup(GLEnum.MessageStringType.QuitGameConfirmTitle,
                                                 GLEnum.MessageStringType.QuitGameConfirmMessage,
                                                 QuitGameCallBack
                                                );
                        break;
                }
            }
        }
    }

    //------------------------------------------------------------------------------
    void CheckMenuKey()
    {
        // 에디터 or 안드로이드 Menu 키 눌림
        if (Input.GetKeyUp(KeyCode.Menu))
        {
            DM.Inst.ConfigData.BGMOn = !DM.Inst.ConfigData.BGMOn;
            DM.Inst.ConfigData.EFMOn = !DM.Inst.ConfigData.EFMOn;

            GL.Inst.SoundMgr.UpdateSoundState();
        }
    }

    //------------------------------------------------------------------------------
    void CheckNumKey()
    {
        if (Input.GetKeyUp(KeyCode.Alpha1))
        {
            Time.timeScale = 1.0f;
        }

        if (Input.GetKeyUp(KeyCode.Alpha2))
        {
            Time.timeScale = 0.5f;
        }

        if (Input.GetKeyUp(KeyCode.Alpha3))
        {
            Time.timeScale = 2.0f;
        }

        if (Input.GetKeyUp(KeyCode.Alpha4))
        {
            Time.timeScale = 3.0f;
        }

        if (Input.GetKeyUp(KeyCode.Alpha0))
        {
            Time.timeScale = 0.0f;
        }
    }

    //==============================================================================
    // Event
    //==============================================================================

    //------------------------------------------------------------------------------
    void QuitGameCallBack(bool quit)
    {
        if (quit)
        {
#if !UNITY_EDITOR
            GL.Inst.ApplicationExit();
#endif
        }
    }
}
