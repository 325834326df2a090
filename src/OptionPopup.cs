/*
 * Builds the options popup on the shared mini-frame popup base and fills in its setup steps: size,
 * prefab and panel lookup, the contents script, and the title. The contents script does the actual
 * switching and calls back here for the language picker. When a language is picked, the story data
 * and title font are reloaded and the current scene is launched again. Closing the popup shows the
 * top banner before the base teardown runs.
 */
using UnityEngine;

//======================================================================================
// class : OptionPopup
//======================================================================================
/// <summary>
/// Game options opened from the main screen: music, sound effects and vibration switches and the
/// language picker.
/// </summary>
public class OptionPopup : MiniFramePopupBase
{
    private const float POPUP_WIDTH = 500f;
    private const float POPUP_HEIGHT = 560f;

    //--------------------------------------------------------------------------
    // UI
    private GameObject m_ContentsUIObj;
    private OptionPopupContentsUI m_ContentsUI;

    //--------------------------------------------------------------------------
    // Variables
    public Orpheus_MainUI m_Orpheus_MainUI;

    //==============================================================================
    // Init
    //==============================================================================
    //------------------------------------------------------------------------------
    // 메인 화면에서 숨긴 상단 배너를 닫을 때 다시 보여준다.
    public override void DestroyPopup()
    {
        // Runs before the base teardown, and no callbacks are passed.
        GL.Inst.GoogleADMgr.ShowTopBanner(null, null);

        base.DestroyPopup();
    }

    //------------------------------------------------------------------------------
    protected override void InitVariables()
    {
        base.InitVariables();

        // Assigned after base.InitVariables, so this 500 x 560 frame replaces any base defaults.
        m_PopupWidth = POPUP_WIDTH;
        m_PopupHeight = POPUP_HEIGHT;
    }

    //------------------------------------------------------------------------------
    protected override void FindGameObjects()
    {
        // The prefab is loaded from Resources and parented to the game UI root. The root and panel
        // fields are set before base.FindGameObjects runs, so they are ready when it does.
        m_PopupRootObj = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/Popup/OptionPopup")) as GameObject;
        m_PopupRootObj.transform.parent = GL.Inst.GameUIRootObj.transform;

        m_PopupPanelObj = m_PopupRootObj.transform.Find("PopupPanel").gameObject;
        m_ContentsUIObj = m_PopupPanelObj.transform.Find("ContentsUI").gameObject;

        base.FindGameObjects();
    }

    //------------------------------------------------------------------------------
    protected override void InitScripts()
    {
        // The contents script is added at run time rather than coming with the prefab. It gets
        // this popup as a back-reference, which its language row uses to open the picker.
        m_ContentsUI = m_ContentsUIObj.AddComponent<OptionPopupContentsUI>();
        m_ContentsUI.m_OptionPopup = this;

        base.InitScripts();
    }

    //------------------------------------------------------------------------------
    protected override void SetCommonFrameUIData()
    {
        // The frame title is looked up by popup type, so it follows the current language.
        m_CommonFrameUI.Title = GL.Inst.LocalStringMgr.GetPopupTitle(GLEnum.PopupType.GameOptionPopup);
    }

    //==============================================================================
    //  OnClick
    //==============================================================================
    //------------------------------------------------------------------------------
    protected override void OnBGClick()
    {
    }

    //------------------------------------------------------------------------------
    public void ShowLanguageListPopup()
    {
        LanguageListPopup popup = GL.Inst.PopupMgr.ShowPopup<LanguageListPopup>();
        // The callback is attached to the popup after ShowPopup returns, so when the language list
        // ends it runs LanguageChangedCallBack below.
        popup.LanguageListEndingCallBack = LanguageChangedCallBack;
    }

    //------------------------------------------------------------------------------
    /// <summary>
    /// The story texts and the title font follow the new language, and the current scene is
    /// loaded again so every label on screen is redrawn in it.
    /// </summary>
    void LanguageChangedCallBack()
    {
        GL.Inst.LocalDataMgr.VNDataReSetting();
        GL.Inst.GetTitleFont();
        // Relaunches the same scene type instead of moving on. It runs last, so the story data and
        // font are already updated when the scene rebuilds.
        GL.Inst.SceneMgr.CurrScene.LaunchNextScene(GL.Inst.SceneMgr.CurrSceneType, true);
    }
}
