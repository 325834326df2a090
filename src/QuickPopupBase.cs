/*
 * Base for popups that appear without a movement phase. The constructor fills in defaults and
 * creates the shared background and foreground panels. LoadPopup finds the derived popup's
 * objects, wires scripts and sets the start position, and LateLoadPopup marks the popup shown.
 * Only the background plane fades in, through a TweenAlpha added at load. HidePopup asks the popup
 * manager to close and destroy this popup; DestroyPopup then fires the callback and destroys the
 * root, which takes the reparented background and foreground panels with it.
 */
using System;
using UnityEngine;

public class QuickPopupBase : PopupBase
{
    #region define variables

    /// <summary>
    /// Target alpha of the dimming background plane and of the almost transparent foreground plane.
    /// </summary>
    private const float DEFAULT_POPUP_BGPLANE_ALPHA = 0.15f;
    private const float DEFAULT_POPUP_FGPLANE_ALPHA = 0.01f;

    private const float DEFAULT_POPUP_BGPLANE_ALPHA_ANI_TIME = 0.5f;	// 배경 알파 애니 값
    private const float DEFAULT_POPUP_BGPLANE_ALPHA_DELAY = 1f;			// 배경 알파 딜레이 값

    #endregion

    #region define variables
    //prefab및 object variables
    protected GameObject m_PopupRootObj;
    protected GameObject m_PopupPanelObj;

    protected GameObject m_PopupBGPanelObj;
    protected GameObject m_PopupFGPanelObj;

    protected GameObject m_PopupBGPlaneObj;
    protected GameObject m_PopupFGPlaneObj;

    /// <summary>
    /// One entry per UIAnchor under the popup panel, holding that anchor's child named Offset, or
    /// null when it has none.
    /// </summary>
    protected GameObject[] m_MovableOffsetObjs;

    protected UIPanel m_PopupPanel;
    protected UIPanel m_PopupBGPanel;
    protected UIPanel m_PopupFGPanel;

    protected UISprite m_PopupBGPlaneSprite;
    protected UISprite m_PopupFGPlaneSprite;

    //연출 event handling variables
    protected Action m_DestroyCallBack; // destroy시 이벤트

    //연출 variables
    protected GLEnum.GlobalSound m_PopupEFM;
    protected float m_PopupBGPlaneAlpha;
    protected float m_PopupFGPlaneAlpha;
    protected float m_PopupBGPlaneAlphaAnimationTime;   // 배경 알파 애니 값
    protected float m_PopupBGPlaneAlphaAnimationDelay;  // 배경 알파 딜레이 값

    //연출 및 flow control variables
    protected PopupState m_PopupState;

    protected Vector3 m_ShowingStartPos;

    //읽기 전용 변수
    protected enum PopupState
    { None, Showing, Shown, Hiding, Hidden }
    #endregion

    #region constructor
    /// <summary>
    /// InitVariables is virtual and is called here, so overrides in derived classes run before the
    /// derived constructor bodies. The background panels are created as soon as the popup object is
    /// constructed.
    /// </summary>
    public QuickPopupBase()
    {
        InitVariables();

        LoadBGPanel();
    }
    #endregion

    #region override property & function
    public override void LoadPopup()
    {
        // Derived FindGameObjects creates the root and panel, and InitScripts and SetPopupInitPos
        // rely on the objects found there, so this order must be kept.
        FindGameObjects();
        InitScripts();

        SetPopupInitPos();
    }

    public override void LateLoadPopup()
    {
        ShowPopup();
    }

    public override void UpdatePopup()
    {

    }

    public override void DestroyPopup()
    {
        if (m_DestroyCallBack != null)
        {
            m_DestroyCallBack();
        }

        // The background and foreground panels were reparented under the root in FindGameObjects,
        // so destroying the root removes them as well.
        UnityEngine.Object.Destroy(m_PopupRootObj);
    }

    public override void ClosePopup()
    {
        HidePopup();   
    }
    #endregion

    #region Quick popup
    public virtual Action DestroyCallBack
    {
        get
        {
            return m_DestroyCallBack;
        }

        set
        {
            m_DestroyCallBack = value;
        }
    }
    #endregion
    //====================================================
    // Quick popup private method
    //====================================================
    #region Quick popup
    protected virtual void InitVariables()
    {
        m_DestroyCallBack = null;

        m_PopupEFM = GLEnum.GlobalSound.None;
        m_PopupBGPlaneAlpha = DEFAULT_POPUP_BGPLANE_ALPHA;
        m_PopupFGPlaneAlpha = DEFAULT_POPUP_FGPLANE_ALPHA;
        m_PopupBGPlaneAlphaAnimationTime = DEFAULT_POPUP_BGPLANE_ALPHA_ANI_TIME;    // 배경 알파 애니 값
        m_PopupBGPlaneAlphaAnimationDelay = DEFAULT_POPUP_BGPLANE_ALPHA_DELAY;      // 배경 알파 딜레이 값

        m_PopupState = PopupState.None;
    }

    //BG FG를 출력/혹은 출력을 연기하게 한다
    protected virtual void LoadBGPanel() // 1초 뒤에 나타나는 배경 처리
    {
        m_PopupBGPanelObj = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/Popup/Common/CommonPopupBGPanel")) as GameObject;
        m_PopupFGPanelObj = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/Popup/Common/CommonPopupFGPanel")) as GameObject;

        m_PopupBGPanelObj.transform.parent = GL.Inst.GameUIRootObj.transform;
        m_PopupBGPanelObj.SetActive(true);
        m_PopupFGPanelObj.transform.parent = GL.Inst.GameUIRootObj.transform;
        m_PopupFGPanelObj.SetActive(true);

        m_PopupBGPanel = m_PopupBGPanelObj.GetComponent<UIPanel>();
        m_PopupFGPanel = m_PopupFGPanelObj.GetComponent<UIPanel>();

        m_PopupBGPlaneObj = m_PopupBGPanelObj.transform.Find("PopupBGPlane").gameObject;
        m_PopupBGPlaneSprite = m_PopupBGPlaneObj.GetComponent<UISprite>();
        m_PopupFGPlaneObj = m_PopupFGPanelObj.transform.Find("PopupFGPlane").gameObject;
        m_PopupFGPlaneSprite = m_PopupFGPlaneObj.GetComponent<UISprite>();

        // Truncated to an int; for example, a UICameraSize of 725 gives 72. Each edge anchor is
        // pushed this far past the camera edge so the planes extend beyond the screen, and
        // OnUpdate re-anchors them every frame.
        int size = (int)(GL.Inst.UICameraSize * 0.1f);

        m_PopupBGPlaneSprite.updateAnchors = UIRect.AnchorUpdate.OnUpdate;
        m_PopupBGPlaneSprite.leftAnchor.target = GL.Inst.UICamera.transform;
        m_PopupBGPlaneSprite.leftAnchor.absolute = -size;
        m_PopupBGPlaneSprite.rightAnchor.target = GL.Inst.UICamera.transform;
        m_PopupBGPlaneSprite.rightAnchor.absolute = size;
        m_PopupBGPlaneSprite.topAnchor.target = GL.Inst.UICamera.transform;
        m_PopupBGPlaneSprite.topAnchor.absolute = size;
        m_PopupBGPlaneSprite.bottomAnchor.target = GL.Inst.UICamera.transform;
        m_PopupBGPlaneSprite.bottomAnchor.absolute = -size;
        m_PopupBGPlaneSprite.ResetAnchors();

        m_PopupFGPlaneSprite.updateAnchors = UIRect.AnchorUpdate.OnUpdate;
        m_PopupFGPlaneSprite.leftAnchor.target = GL.Inst.UICamera.transform;
        m_PopupFGPlaneSprite.leftAnchor.absolute = -size;
        m_PopupFGPlaneSprite.rightAnchor.target = GL.Inst.UICamera.transform;
        m_PopupFGPlaneSprite.rightAnchor.absolute = size;
        m_PopupFGPlaneSprite.topAnchor.target = GL.Inst.UICamera.transform;
        m_PopupFGPlaneSprite.topAnchor.absolute = size;
        m_PopupFGPlaneSprite.bottomAnchor.target = GL.Inst.UICamera.transform;
        m_PopupFGPlaneSprite.bottomAnchor.absolute = -size;
        m_PopupFGPlaneSprite.ResetAnchors();

        // The background plane starts at the foreground's 0.01 alpha. The tween added in
        // SetPopupInitPos later takes it from 0 to its target.
        SetSpriteAlpha(m_PopupBGPlaneSprite, DEFAULT_POPUP_FGPLANE_ALPHA);
        SetSpriteAlpha(m_PopupFGPlaneSprite, m_PopupFGPlaneAlpha);
    }

    protected virtual void FindGameObjects()
    {
        // Derived classes must assign both objects before calling this.
        if (m_PopupRootObj == null || m_PopupPanelObj == null)
        {
            GL.Inst.DebugLogWarning("QuickPopupBase::FindGameObjects() : m_PopupRootObj or m_PopupPanelObj is null!");
            return;
        }

        // Reparenting ties the shared panels' lifetime to the popup root.
        m_PopupBGPanelObj.transform.parent = m_PopupRootObj.transform;
        m_PopupFGPanelObj.transform.parent = m_PopupRootObj.transform;

        m_PopupPanel = m_PopupPanelObj.GetComponent<UIPanel>();

        SetObjectZPos(m_PopupPanelObj, GL.Inst.PopupMgr.CurrPopupZPos);
        SetObjectZPos(m_PopupBGPanelObj, GL.Inst.PopupMgr.CurrPopupBGPanelZPos);
        SetObjectZPos(m_PopupFGPanelObj, GL.Inst.PopupMgr.CurrPopupFGPanelZPos);

        // Depth is the negated z truncated to an int; for example, a z of -20.7 gives depth 20.
        m_PopupPanel.depth = -(int)(GL.Inst.PopupMgr.CurrPopupZPos);
        m_PopupBGPanel.depth = -(int)(GL.Inst.PopupMgr.CurrPopupBGPanelZPos);
        m_PopupFGPanel.depth = -(int)(GL.Inst.PopupMgr.CurrPopupFGPanelZPos);

        // GetComponentsInChildren skips inactive objects by default, so anchors under inactive
        // children get no slot.
        UIAnchor[] uiAnchors = m_PopupPanelObj.GetComponentsInChildren<UIAnchor>();

        m_MovableOffsetObjs = new GameObject[uiAnchors.Length];
        Transform offsetTm = null;

        for (int i = 0; i < uiAnchors.Length; ++i)
        {
            offsetTm = uiAnchors[i].transform.Find("Offset");

            if (offsetTm != null)
            {
                m_MovableOffsetObjs[i] = offsetTm.gameObject;
            }
        }
    }

    protected virtual void InitScripts()
    {
        // Each call adds a new handler component, and background clicks are routed to the virtual
        // OnBGClick.
        PopupCommonBGPlaneHndr bgPlaneHndr = m_PopupBGPlaneObj.AddComponent<PopupCommonBGPlaneHndr>();
        bgPlaneHndr.m_BGClickCallBack = OnBGClick;
    }

    protected virtual void SetPopupInitPos()
    {
        m_PopupState = PopupState.None;
        // The Offset objects are reset to the origin, with no slide-in.
        m_ShowingStartPos = Vector3.zero;

        SetPopupPos(m_ShowingStartPos);
        // 배경 알파 애니
        SetSpriteAlphaAnimation(m_PopupBGPlaneObj, 0f, m_PopupBGPlaneAlpha, m_PopupBGPlaneAlphaAnimationTime, m_PopupBGPlaneAlphaAnimationDelay); // 배경 알파 처리

        SetPopupAlpha(1f); // 패널 알파는 배경의 애니값과 같도록 추이되어야 하기 때문에 1을 넣어준다
    }

    protected virtual void ShowPopup()
    {
        // Nothing in this class sets Showing, so here the state goes straight to Shown and the
        // foreground plane is hidden.
        if(m_PopupState != PopupState.Showing)
        {
            m_PopupState = PopupState.Shown;
            OnShowingEnd();

            GL.Inst.SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, m_PopupEFM);
        }
    }

    protected virtual void HidePopup()
    {
        if (m_PopupState != PopupState.Hiding)
        {
            GL.Inst.PopupMgr.ClosePopup(this);

            // The foreground plane is turned back on while closing; the state then goes straight
            // to Hidden and the manager is asked to destroy the popup in the same call.
            m_PopupFGPlaneObj.SetActive(true);

            m_PopupState = PopupState.Hidden;
            OnHidingEnd();

            GL.Inst.SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, m_PopupEFM);
        }
    }

    protected virtual void OnShowingEnd()
    {
        m_PopupFGPlaneObj.SetActive(false);
    }

    protected virtual void OnHidingEnd()
    {
        GL.Inst.PopupMgr.DestroyPopup(this);
    }

    protected virtual void OnBGClick()
    {
    }
    #endregion

    //====================================================
    // Movable Popup Common util function
    //====================================================
    #region Quick popup function
    protected void SetPopupPos(Vector3 localPos)
    {
        // Null slots from anchors without an Offset child are skipped.
        foreach (GameObject obj in m_MovableOffsetObjs)
        {
            if (obj != null)
            {
                obj.transform.localPosition = localPos;
            }
        }
    }

    protected void SetPopupAlpha(float alpha)
    {
        // The result includes the panel on m_PopupPanelObj itself, so it and every active nested
        // panel get the same alpha.
        UIPanel[] panels = m_PopupPanelObj.transform.GetComponentsInChildren<UIPanel>();

        foreach (UIPanel panel in panels)
        {
            panel.alpha = alpha;
        }
    }

    protected void SetSpriteAlpha(UISprite sprite, float alpha)
    {
        // Color and Vector3 are structs, so here and in SetObjectZPos the value is copied, changed
        // and written back.
        Color tmpColor = sprite.color;
        tmpColor.a = alpha;
        sprite.color = tmpColor;
    }

    protected void SetObjectZPos(GameObject obj, float zPos)
    {
        Vector3 tmpPos = obj.transform.localPosition;
        tmpPos.z = zPos;
        obj.transform.localPosition = tmpPos;
    }

    protected void SetSpriteAlphaAnimation(GameObject targetObject, float alaphaFrom, float alaphaTo, float time, float delay)
    {
        // A new TweenAlpha is added on each call. With the defaults it waits 1 s, then fades
        // linearly from 0 to 0.15 over 0.5 s, ignoring the time scale.
        TweenAlpha bgAniCom = targetObject.AddComponent<TweenAlpha>();

        bgAniCom.from = alaphaFrom;
        bgAniCom.to = alaphaTo;
        bgAniCom.duration = time;
        bgAniCom.delay = delay;
        
        bgAniCom.method = UITweener.Method.Linear;
        bgAniCom.style = UITweener.Style.Once;
        bgAniCom.ignoreTimeScale = true;
    }
    #endregion
}
