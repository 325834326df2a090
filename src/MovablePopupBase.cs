/*
 * Slides a popup's anchored content up from below the screen and back down again. It also keeps a
 * near-transparent background and foreground plane under the popup root. The constructor sets
 * defaults and creates both planes. LoadPopup finds objects, attaches scripts and parks the
 * content at its start position, and LateLoadPopup begins the show. UpdatePopup advances
 * m_PopupState from Showing to Shown or from Hiding to Hidden using accumulated time, and Hidden
 * ends with the popup manager destroying the popup. m_PopupRootObj and m_PopupPanelObj must be set
 * before LoadPopup, because FindGameObjects skips setup when either is null.
 */
using System;
using UnityEngine;

public class MovablePopupBase : PopupBase
{
	protected enum PopupState { None, Showing, Shown, Hiding, Hidden, }
	const float DEFAULT_POPUP_SHOW_DURATION = 0.5f;
	const float DEFAULT_POPUP_HIDE_DURATION = 0.3f;

	const float DEFAULT_POPUP_BGPLANE_ALPHA = 0.01f;
	const float DEFAULT_POPUP_FGPLANE_ALPHA = 0.01f;


	//! Popup Info
	protected GameObject m_PopupRootObj;
	protected GameObject m_PopupPanelObj;
	protected GameObject m_PopupBGPanelObj;
	protected GameObject m_PopupFGPanelObj;
	protected GameObject m_PopupBGPlaneObj;
	protected GameObject m_PopupFGPlaneObj;
	protected GameObject[] m_MovableOffsetObjs;
	protected UIPanel m_PopupPanel;
	protected UIPanel m_PopupBGPanel;
	protected UIPanel m_PopupFGPanel;
	protected UISprite m_PopupBGPlaneSprite;
	protected UISprite m_PopupFGPlaneSprite;

	protected Action m_DestroyCallBack;

	protected GLEnum.GlobalSound m_PopupEFM;
	protected float m_ShowDuration;
	protected float m_HideDuration;
	protected float m_PopupBGPlaneAlpha;
	protected float m_PopupFGPlaneAlpha;
	protected bool m_IgnoreTimeScale;

	protected PopupState m_PopupState;
	protected Vector3 m_ShowingStartPos;
	protected Vector3 m_ShowingEndPos;


	/// <summary>
	/// Supplies frame time that ignores Time.timeScale; UpdatePopup uses it instead of
	/// Time.deltaTime while m_IgnoreTimeScale is true.
	/// </summary>
	RealTimeDeltaCalc m_RealTimeDelta;
	float m_AnimDeltaTime;


	//! Property
	public virtual Action DestroyCallBack { get { return m_DestroyCallBack; } set { m_DestroyCallBack = value; } }
	public bool IsPopupShowing { get { return m_PopupState == PopupState.Showing; } }
	public bool IsPopupShown { get { return m_PopupState == PopupState.Shown; } }
	public bool IsPopupHiding { get { return m_PopupState == PopupState.Hiding; } }



	//! Common Handling ----------------------------------------------
	public MovablePopupBase()
	{
		m_RealTimeDelta = new RealTimeDeltaCalc();
		m_AnimDeltaTime = 0.0f;

		// InitVariables is virtual, so a subclass override runs here, before the subclass
		// constructor body. LoadBGPanel must follow it because it reads the plane alphas set
		// there.
		InitVariables();
		LoadBGPanel();
	}

	public override void LoadPopup()
	{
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
		// Example with the default 0.5 s show: after 0.2 s the content is drawn at ratio 0.4. Once
		// the total reaches or passes 0.5, it is drawn exactly at the end, the state becomes Shown
		// and OnShowingEnd runs.
		if (m_PopupState == PopupState.Showing)
		{
			m_AnimDeltaTime = m_AnimDeltaTime + ((m_IgnoreTimeScale == true) ? m_RealTimeDelta.UpdateRealTimeDelta() : Time.deltaTime);

			if (m_AnimDeltaTime < m_ShowDuration)
			{
				DoShowing(m_AnimDeltaTime);
			}
			else
			{
				DoShowing(m_ShowDuration);

				m_PopupState = PopupState.Shown;
				OnShowingEnd();
			}
		}

		// This is a separate check rather than an else branch. A finished show leaves the state at
		// Shown, not Hiding, so at most one animation advances per call.
		if (m_PopupState == PopupState.Hiding)
		{
			m_AnimDeltaTime = m_AnimDeltaTime + ((m_IgnoreTimeScale == true) ? m_RealTimeDelta.UpdateRealTimeDelta() : Time.deltaTime);

			if (m_AnimDeltaTime < m_HideDuration)
			{
				DoHiding(m_AnimDeltaTime);
			}
			else
			{
				DoHiding(m_HideDuration);

				m_PopupState = PopupState.Hidden;
				OnHidingEnd();
			}
		}
	}

	public override void DestroyPopup()
	{
		// The callback runs before the root is destroyed, so it can still reach the popup's
		// objects.
		if (m_DestroyCallBack != null)
		{
			m_DestroyCallBack();
		}

		UnityEngine.Object.Destroy(m_PopupRootObj);
	}

	public override void ClosePopup()
	{
		HidePopup();
	}


	//! Protected Virtual Function ----------------------------------------------
	protected virtual void InitVariables()
	{
		m_DestroyCallBack = null;

		m_PopupEFM = GLEnum.GlobalSound.EFM_PopupNormal;
		m_ShowDuration = DEFAULT_POPUP_SHOW_DURATION;
		m_HideDuration = DEFAULT_POPUP_HIDE_DURATION;
		m_PopupBGPlaneAlpha = DEFAULT_POPUP_BGPLANE_ALPHA;
		m_PopupFGPlaneAlpha = DEFAULT_POPUP_FGPLANE_ALPHA;
		// True by default, so the slide keeps real-time speed even when the game's time scale is
		// zero.
		m_IgnoreTimeScale = true;

		m_PopupState = PopupState.None;
	}

	protected virtual void LoadBGPanel()
	{
		m_PopupBGPanelObj = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/Popup/Common/CommonPopupBGPanel")) as GameObject;
		m_PopupFGPanelObj = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/Popup/Common/CommonPopupFGPanel")) as GameObject;

		m_PopupBGPanelObj.transform.parent = GL.Inst.GameUIRootObj.transform;
		m_PopupBGPanelObj.SetActive(true);

		m_PopupFGPanelObj.transform.parent = GL.Inst.GameUIRootObj.transform;
		m_PopupFGPanelObj.SetActive(true);

		m_PopupBGPanel = m_PopupBGPanelObj.GetComponent<UIPanel>();
		m_PopupFGPanel = m_PopupFGPanelObj.GetComponent<UIPanel>();

		// BGPlane
		m_PopupBGPlaneObj = m_PopupBGPanelObj.transform.Find("PopupBGPlane").gameObject;
		m_PopupBGPlaneSprite = m_PopupBGPlaneObj.GetComponent<UISprite>();

		m_PopupFGPlaneObj = m_PopupFGPanelObj.transform.Find("PopupFGPlane").gameObject;
		m_PopupFGPlaneSprite = m_PopupFGPlaneObj.GetComponent<UISprite>();

		// Both planes reach past the camera by a tenth of the UI camera size on each side. With a
		// camera size of 365, the product 36.5 truncates to 36, so left and bottom get -36 and
		// right and top get +36.
		int resizeSize = (int)( GL.Inst.UICameraSize * 0.1f );

		m_PopupBGPlaneSprite.updateAnchors = UIWidget.AnchorUpdate.OnUpdate;
		m_PopupBGPlaneSprite.leftAnchor.target = GL.Inst.UICamera.transform;
		m_PopupBGPlaneSprite.leftAnchor.absolute = -resizeSize;
		m_PopupBGPlaneSprite.rightAnchor.target = GL.Inst.UICamera.transform;
		m_PopupBGPlaneSprite.rightAnchor.absolute = resizeSize;
		m_PopupBGPlaneSprite.topAnchor.target = GL.Inst.UICamera.transform;
		m_PopupBGPlaneSprite.topAnchor.absolute = resizeSize;
		m_PopupBGPlaneSprite.bottomAnchor.target = GL.Inst.UICamera.transform;
		m_PopupBGPlaneSprite.bottomAnchor.absolute = -resizeSize;
		m_PopupBGPlaneSprite.ResetAnchors();

		m_PopupFGPlaneSprite.updateAnchors = UIWidget.AnchorUpdate.OnUpdate;
		m_PopupFGPlaneSprite.leftAnchor.target = GL.Inst.UICamera.transform;
		m_PopupFGPlaneSprite.leftAnchor.absolute = -resizeSize;
		m_PopupFGPlaneSprite.rightAnchor.target = GL.Inst.UICamera.transform;
		m_PopupFGPlaneSprite.rightAnchor.absolute = resizeSize;
		m_PopupFGPlaneSprite.topAnchor.target = GL.Inst.UICamera.transform;
		m_PopupFGPlaneSprite.topAnchor.absolute = resizeSize;
		m_PopupFGPlaneSprite.bottomAnchor.target = GL.Inst.UICamera.transform;
		m_PopupFGPlaneSprite.bottomAnchor.absolute = -resizeSize;
		m_PopupFGPlaneSprite.ResetAnchors();

		SetSpriteAlpha(m_PopupBGPlaneSprite, m_PopupBGPlaneAlpha);
		SetSpriteAlpha(m_PopupFGPlaneSprite, m_PopupFGPlaneAlpha);
	}

	protected virtual void FindGameObjects()
	{
		if (m_PopupRootObj == null || m_PopupPanelObj == null)
		{
			GL.Inst.DebugLogWarning("MovablePopupBase::FindGameObjects() : m_PopupRootObj or m_PopupPanelObj is null!");
			return;
		}

		// Moves both planes from the game UI root under this popup's root, so destroying the root
		// removes them too.
		m_PopupBGPanelObj.transform.parent = m_PopupRootObj.transform;
		m_PopupFGPanelObj.transform.parent = m_PopupRootObj.transform;

		m_PopupPanel = m_PopupPanelObj.GetComponent<UIPanel>();

		SetObjectZPos(m_PopupPanelObj, GL.Inst.PopupMgr.CurrPopupZPos);
		SetObjectZPos(m_PopupBGPanelObj, GL.Inst.PopupMgr.CurrPopupBGPanelZPos);
		SetObjectZPos(m_PopupFGPanelObj, GL.Inst.PopupMgr.CurrPopupFGPanelZPos);
		// Depth is the negated, truncated Z: a Z of -20.5 gives depth 20, so a more negative Z
		// yields a higher depth.
		m_PopupPanel.depth = -(int)GL.Inst.PopupMgr.CurrPopupZPos;
		m_PopupBGPanel.depth = -(int)GL.Inst.PopupMgr.CurrPopupBGPanelZPos;
		m_PopupFGPanel.depth = -(int)GL.Inst.PopupMgr.CurrPopupFGPanelZPos;

		// Movable
		UIAnchor[] anchors = m_PopupPanelObj.GetComponentsInChildren<UIAnchor>();
		// Sized to the anchor count. An anchor without an Offset child leaves a null entry, which
		// SetPopupPos skips.
		m_MovableOffsetObjs = new GameObject[anchors.Length];

		Transform offsetTr = null;

		for (int i = 0; i < anchors.Length; ++i)
		{
			offsetTr = anchors[i].transform.Find("Offset");
			if (offsetTr != null)
			{
				m_MovableOffsetObjs[i] = offsetTr.gameObject;
			}
		}
	}

	protected virtual void InitScripts()
	{
		PopupCommonBGPlaneHndr commonBGPlaneHndr = m_PopupBGPlaneObj.AddComponent<PopupCommonBGPlaneHndr>();

		// Background clicks go to OnBGClick, which does nothing unless a subclass overrides it.
		commonBGPlaneHndr.m_BGClickCallBack = OnBGClick;
	}

	protected virtual void SetPopupInitPos()
	{
		m_PopupState = PopupState.None;

		m_ShowingEndPos = Vector3.zero;
		Vector3 showingStartPos = m_ShowingEndPos;
		// The start sits one full UI screen height below the resting position. With a screen
		// height of 720, content starts at y -720 and ends at 0.
		showingStartPos.y = -GL.Inst.UICameraScreenSize.y;
		m_ShowingStartPos = showingStartPos;

		SetPopupPos(showingStartPos);
		SetPopupAlpha(1.0f);
	}

	protected virtual void ShowPopup()
	{
		// Only a show already in progress is ignored. Calling this from Shown restarts the slide
		// from the start position.
		if (m_PopupState == PopupState.Showing)
			return;

		m_PopupState = PopupState.Showing;
		m_RealTimeDelta.StartCalc();
		m_AnimDeltaTime = 0.0f;

		GL.Inst.SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, m_PopupEFM);
	}

	protected virtual void HidePopup()
	{
		if (m_PopupState == PopupState.Hiding)
			return;

		// Repeated requests during a hide return early, so the manager is told only once per hide.
		GL.Inst.PopupMgr.ClosePopup(this);

		// The foreground plane, switched off when showing ended, covers the screen again for the
		// whole slide-out.
		m_PopupFGPlaneObj.SetActive(true);

		m_PopupState = PopupState.Hiding;
		m_RealTimeDelta.StartCalc();
		m_AnimDeltaTime = 0.0f;
	}

	protected virtual void DoShowing(float elapsedTime)
	{
		float startY = m_ShowingStartPos.y;
		// Example: start -720 and end 0 give diffY 720, the span the easing call maps the time
		// ratio onto.
		float diffY = m_ShowingEndPos.y - m_ShowingStartPos.y;

		// With a zero or negative duration the ratio is 1, giving an immediate jump to the end.
		float durationRatio = (m_ShowDuration <= 0.0f) ? 1.0f : elapsedTime / m_ShowDuration;

		float newY = MathUtil.QuinticOut(durationRatio, startY, diffY);

		SetPopupPos(new Vector3(0.0f, newY, 0.0f));
	}

	protected virtual void DoHiding(float elapsedTime)
	{
		// Hiding runs the show path in reverse: it starts at the rest position and moves by the
		// negated span, for example from 0 by -720.
		float startY = m_ShowingEndPos.y;
		float diffY = m_ShowingStartPos.y - m_ShowingEndPos.y;

		float durationRatio = (m_HideDuration <= 0.0f) ? 1.0f : elapsedTime / m_HideDuration;

		float newY = MathUtil.QuinticIn(durationRatio, startY, diffY);

		SetPopupPos(new Vector3(0.0f, newY, 0.0f));
	}

	protected virtual void OnShowingEnd()
	{
		// Switched off only once the slide-in has fully finished; HidePopup turns it back on.
		m_PopupFGPlaneObj.SetActive(false);
	}

	protected virtual void OnHidingEnd()
	{
		GL.Inst.PopupMgr.DestroyPopup(this);
	}

	protected virtual void OnBGClick()
	{
	}


	//! Util - Position, Size, Alpha, Color, Atlas Animation
	protected void SetPopupPos(Vector3 localPos)
	{
		// Null entries from anchors without an Offset child are skipped.
		foreach (GameObject movableOffsetObj in m_MovableOffsetObjs)
		{
			if (movableOffsetObj != null)
				movableOffsetObj.transform.localPosition = localPos;
		}
	}

	protected void SetPopupAlpha(float alpha)
	{
		// Includes nested panels, so every UIPanel under the popup panel gets the same alpha.
		UIPanel[] PopupPanelList = m_PopupPanelObj.transform.GetComponentsInChildren<UIPanel>();

		foreach (UIPanel panel in PopupPanelList)
		{
			panel.alpha = alpha;
		}
	}

	protected void SetSpriteAlpha(UISprite sprite, float alpha)
	{
		// Color is a struct, so the copy is changed and then assigned back to take effect.
		Color originalColor = sprite.color;
		originalColor.a = alpha;

		sprite.color = originalColor;
	}

	protected void SetObjectZPos(GameObject obj, float zPos)
	{
		Vector3 objLocalPos = obj.transform.localPosition;
		objLocalPos.z = zPos;
		obj.transform.localPosition = objLocalPos;
	}
}
