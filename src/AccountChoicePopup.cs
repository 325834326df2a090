/*
 * Runs an account sign-in popup: it instantiates its prefab under the game UI root, attaches an
 * AccountChoicePopupUI to the contents object and gives that component a back reference so its
 * buttons can call Login. Login shows the loading overlay and asks the login manager to sign in.
 * LoginCallBack hides the overlay and, only on success, records the result and hides the popup.
 * When the popup is destroyed, m_SuccessCallBack runs only if a sign-in succeeded, so closing
 * through On_HidePopup or after a failure does not trigger it. FindGameObjects must run before
 * InitScripts, which needs the contents object it finds.
 */
using UnityEngine;
using System;

//======================================================================================
// class : AccountChoicePopup
//======================================================================================
public class AccountChoicePopup : MiniFramePopupBase
{
    private const float POPUP_WIDTH = 550f;
    private const float POPUP_HEIGHT = 400f;

    //--------------------------------------------------------------------------
    // UI
    private GameObject m_ContentsUIObj;
    /// <summary>
    /// Created in InitScripts. Unity calls the component's Start later, so the back reference set
    /// right after AddComponent is in place before its buttons are wired.
    /// </summary>
    private AccountChoicePopupUI m_ContentsUI;

    //--------------------------------------------------------------------------
    // Variables

    public Action m_SuccessCallBack;
    /// <summary>
    /// Set only by LoginSuccess. DestroyPopup checks it, so a popup closed any other way skips
    /// m_SuccessCallBack.
    /// </summary>
    private bool m_IsLoginSuccess;

    //==============================================================================
    // Init
    //==============================================================================
    //------------------------------------------------------------------------------
    public AccountChoicePopup()
    {
        m_IsLoginSuccess = false;
    }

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
        // 부모 DestroyPopup
        base.DestroyPopup();

        // Runs after the base teardown. A null callback is allowed and is simply skipped.
        if (m_IsLoginSuccess && m_SuccessCallBack != null)
        {
            m_SuccessCallBack();
        }
    }

    //------------------------------------------------------------------------------
	//  Init : InitVariables
    protected override void InitVariables()
    {
        // 부모 InitVariables
        base.InitVariables();

        // 팝업 가로, 세로 크기
        m_PopupWidth = POPUP_WIDTH;
        m_PopupHeight = POPUP_HEIGHT;
    }

    //------------------------------------------------------------------------------
	//  Init : FindGameObjects
    protected override void FindGameObjects()
    {
        // UIRoot.PopupRootObj
        m_PopupRootObj = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/Popup/AccountPopup")) as GameObject;
        // Transform.Find below returns null if the prefab lacks PopupPanel or ContentsUI, and
        // reading .gameObject then throws, so the prefab hierarchy must keep these names.
        m_PopupRootObj.transform.parent = GL.Inst.GameUIRootObj.transform;

        // 부모 PopupPanelObj
        m_PopupPanelObj = m_PopupRootObj.transform.Find("PopupPanel").gameObject;

        // UI
        m_ContentsUIObj = m_PopupPanelObj.transform.Find("ContentsUI").gameObject;

        // 부모 FindGameObjects
        base.FindGameObjects();
    }

    //------------------------------------------------------------------------------
	//  Init : InitScripts
    protected override void InitScripts()
    {
        // UI.Com
        m_ContentsUI = m_ContentsUIObj.AddComponent<AccountChoicePopupUI>();
        m_ContentsUI.m_AccountPopup = this;

        base.InitScripts();
    }

    //------------------------------------------------------------------------------
    protected override void SetCommonFrameUIData()
    {
        m_CommonFrameUI.Title = GL.Inst.LocalStringMgr.GetPopupTitle(GLEnum.PopupType.AccountPopup);
    }


    //------------------------------------------------------------------------------
    //==============================================================================
    //  OnClick
    //==============================================================================
    //------------------------------------------------------------------------------
    protected override void OnBGClick()
    {
        // 아직 버튼 없음... 나중에 미니팝업이 아니라면 사용할 수도 있으므로 비워둠.
    }

    //------------------------------------------------------------------------------
    public void Login(GLEnum.LoginType loginType)
    {
        GL.Inst.ShowLoadingPopup();
        // The overlay shown above stays up until LoginCallBack hides it, on success and on failure
        // alike.
        GL.Inst.LoginMgr.Login(loginType, LoginCallBack);
    }

    //------------------------------------------------------------------------------
    void LoginCallBack(bool isLogin)
    {
        GL.Inst.HideLoadingPopup();

        // A failed sign-in leaves the popup open and m_IsLoginSuccess false, so the user can pick
        // another button.
        if (isLogin)
        {
            LoginSuccess();
        }
        else
        {
            // 실패는 각자 들어가서 처리하자.
        }
    }

    //------------------------------------------------------------------------------
    public void LoginSuccess()
    {
        // Set before hiding, so any later DestroyPopup sees it and runs m_SuccessCallBack.
        m_IsLoginSuccess = true;
        // 로그인 성공 하였으니..
        HidePopup();
    }

    //------------------------------------------------------------------------------
    public void On_HidePopup()
    {
        // Closes without touching m_IsLoginSuccess, so m_SuccessCallBack does not fire unless a
        // sign-in already succeeded.
        HidePopup();
    }
}
