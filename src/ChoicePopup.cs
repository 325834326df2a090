/*
 * Runs a message popup with Yes plus one optional second button and reports which button was
 * pressed. The caller sets m_BtnType and m_Message before the popup loads. FindGameObjects
 * instantiates the prefab, and InitScripts attaches a ChoicePopupUI that reads both fields in its
 * Start. A button click stores its type and hides the popup, and DestroyPopup passes the stored
 * type to ExitButtonCallBack once.
 */
using UnityEngine;
using System;

//======================================================================================
// class : ChoicePopup
//======================================================================================
public class ChoicePopup : ScalablePopupBase
{
    //------------------------------------------------------------------------------
    // UI
    private GameObject m_ChoicePopupUIObj;
    private ChoicePopupUI m_ChoicePopupUI;

    /// <summary>
    /// None and Yes both show Yes alone. Next, Retry and No each add that button beside Yes.
    /// </summary>
    public enum BtnType
    {
        None,
        Yes,
        Next,
        Retry,
        No
    }
    //--------------------------------------------------------------------------
    // Variables
    public BtnType m_BtnType = BtnType.No;
    /// <summary>
    /// Copied into the label only when the UI's Start runs, so later changes are not shown.
    /// </summary>
    public string m_Message = string.Empty;

    private System.Action<BtnType> m_ExitButtonCallBack = null;
    public Action<BtnType> ExitButtonCallBack
    {
        get { return m_ExitButtonCallBack; }
        set { m_ExitButtonCallBack = value; }
    }
    /// <summary>
    /// Starts as No, so a popup destroyed before any button click reports No to the callback.
    /// </summary>
    private BtnType m_ClickBtnType = BtnType.No;

    //==============================================================================
    // Init
    //==============================================================================

    //------------------------------------------------------------------------------
    // Function
    //------------------------------------------------------------------------------

    //------------------------------------------------------------------------------
    public override void LoadPopup()
    {
        // 부모 LoadPopup
        base.LoadPopup();
    }

    //------------------------------------------------------------------------------
    public override void LateLoadPopup()
    {
        // 부모 LateLoadPopup
        base.LateLoadPopup();
    }

    //------------------------------------------------------------------------------
    public override void DestroyPopup()
    {
        // Called before the base teardown and cleared afterwards, so it runs at most once even if
        // DestroyPopup is called again.
        if (m_ExitButtonCallBack != null)
        {
            m_ExitButtonCallBack(m_ClickBtnType);
            m_ExitButtonCallBack = null;
        }

        // 부모 DestroyPopup
        base.DestroyPopup();
    }

    //------------------------------------------------------------------------------
    protected override void FindGameObjects()
    {
        // UIRoot.PopupRootObj
        m_PopupRootObj = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/Popup/ChoicePopup")) as GameObject;
        m_PopupRootObj.transform.parent = GL.Inst.GameUIRootObj.transform;

        // 부모 PopupPanelObj
        m_PopupPanelObj = m_PopupRootObj.transform.Find("PopupPanel").gameObject;

        // UI
        m_ChoicePopupUIObj = m_PopupPanelObj.transform.Find("Anchor_MM/Offset").gameObject;

        // 부모 FindGameObjects
        base.FindGameObjects();
    }

    //------------------------------------------------------------------------------
    protected override void InitScripts()
    {
        // UI.Com
        m_ChoicePopupUI = m_ChoicePopupUIObj.AddComponent<ChoicePopupUI>();
        m_ChoicePopupUI.m_ChoicePopup = this;

        base.InitScripts();
    }

    //==============================================================================
    // OnClick
    //==============================================================================

    protected override void OnBGClick()
    {
    }

    //------------------------------------------------------------------------------
    public void OnBtnClick(BtnType _btnType)
    {
        m_ClickBtnType = _btnType;
        // Shares the close path, so every button plays the click sound before hiding.
        OnBtnClick_Close();
    }
    public void OnBtnClick_Close()
    {
        // Called directly, this closes without changing m_ClickBtnType, so the callback gets No or
        // the last clicked type.
        GL.Inst.SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal);
        HidePopup();
    }
}
