/*
 * Drives popups through a staged lifecycle, advancing at most one stage per pass of Unity's Update
 * and OnGUI. A popup enters m_PopupCreatedList directly, after a delay or from the one-at-a-time
 * queue, then moves through the loaded, late-loaded and update sets. At each step the popup stays
 * in the previous set for one pass, so the next stage can find and drop it there before advancing.
 * Destruction is deferred into m_PopupDestroyList, applied at the start of the next Update, and
 * releases the next queued popup. A separate depth list, shrunk only by ClosePopup, sets z
 * positions and fires the callbacks.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[AddComponentMenu("Project/Global/Managers/PopupManager")]
public class PopupManager : MonoBehaviour
{
    /// <summary>
    /// Popups stack from z 150 downward in 10-unit steps; see CurrPopupZPos.
    /// </summary>
    private const float POPUP_ZPOS_MAX = +150.0f;
    private const float POPUP_ZPOS_GAP = +10.0f;

    /// <summary>
    /// Offsets inside one popup's band: the background panel sits 1 above the popup z and the
    /// foreground 8 below, so both stay within the 10-unit gap.
    /// </summary>
    private const float POPUP_BGPANEL_ZPOS = +1.0f;
    private const float POPUP_FGPANEL_ZPOS = -8.0f;

    /// <summary>
    /// Popups waiting for LoadPopup. A popup stays here one extra pass until LateLoadPopup removes
    /// it.
    /// </summary>
    private HashSet<PopupBase> m_PopupCreatedList;

    /// <summary>
    /// Stage sets in lifecycle order. While moving forward, a popup briefly belongs to two adjacent
    /// sets.
    /// </summary>
    private HashSet<PopupBase> m_PopupLoadedList;
    private HashSet<PopupBase> m_PopupLateLoadedList;
    private HashSet<PopupBase> m_PopupUpdateList;
    private HashSet<PopupBase> m_PopupDestroyList;

    /// <summary>
    /// Every popup from LoadPopup until DestroyPopupInternal, in load order. The last entry is
    /// treated as topmost by CloseLastPopup.
    /// </summary>
    private List<PopupBase> m_AllPopupOrderedList;
    /// <summary>
    /// Gets the same entries as m_AllPopupOrderedList, but each one leaves as soon as ClosePopup is
    /// called. So it tracks popups still open, not popups still alive.
    /// </summary>
    private List<PopupBase> m_AllPopupDepthOrderedList;

    /// <summary>
    /// Popups waiting to be shown one at a time. m_CurQueuePopup blocks the next one until it is
    /// destroyed.
    /// </summary>
    private Queue<PopupBase> m_PopupQueue;

    /// <summary>
    /// The queued popup being shown, or a popup passed to SwapPopup or EnqueuePopup(curPopup) to
    /// hold the queue until it is destroyed. Null lets ShowQueuePopup dequeue.
    /// </summary>
    private PopupBase m_CurQueuePopup;

    /// <summary>
    /// Receives the topmost depth-list popup whenever the depth list changes and is not empty.
    /// </summary>
    private System.Action<System.Object> m_PopupUpdatedCallBack;

    /// <summary>
    /// Receives true if any popup remains in the depth list after it changes.
    /// </summary>
    private System.Action<bool> m_PopupChangeCallBack;

    public System.Action<System.Object> PopupUpdatedCallBack
    {
        get { return m_PopupUpdatedCallBack; }
        set { m_PopupUpdatedCallBack = value; }
    }

    public System.Action<bool> PopupChangeCallBack
    {
        get { return m_PopupChangeCallBack; }
        set { m_PopupChangeCallBack = value; }
    }

    /// <summary>
    /// Order matters. Destruction runs first, so a popup destroyed this frame gets no further stage
    /// call, and each later stage sees what the earlier one just moved.
    /// </summary>
    private void Update()
    {
        if (m_PopupDestroyList.Count > 0)
        {
            DestroyPopupInternal();
        }

        if (m_PopupCreatedList.Count > 0)
        {
            LoadPopup();
        }

        // This also runs when only the created set is non-empty, so a popup just loaded is dropped
        // from the created set in the same frame.
        if (m_PopupCreatedList.Count > 0 || m_PopupLoadedList.Count > 0)
        {
            LateLoadPopup();
        }

        if (m_PopupLateLoadedList.Count > 0 || m_PopupUpdateList.Count > 0)
        {
            UpdatePopup();
        }
    }

    /// <summary>
    /// OnGUI can run several times per frame. The first call after a popup joins the update set
    /// only drops it from the late-loaded set; later calls reach UpdateGUI.
    /// </summary>
    private void OnGUI()
    {
        if (m_PopupUpdateList.Count > 0)
        {
            UpdateGUI();
        }
    }

    /// <summary>
    /// Only popups in the update set, which have finished every load stage, get pause and quit
    /// notices.
    /// </summary>
    private void OnApplicationPause(bool pause)
    {
        foreach (PopupBase popup in m_PopupUpdateList)
        {
            popup.OnApplicationPause(pause);
        }
    }

    private void OnApplicationQuit()
    {
        foreach (PopupBase popup in m_PopupUpdateList)
        {
            popup.OnApplicationQuit();
        }


    }
    #region Popup State

    /// <summary>
    /// With 3 entries in the depth list, 150 - 10*2 - 1 = 129. With 1 entry it is 149, and with
    /// none it is 159.
    /// </summary>
    public float CurrPopupZPos
    {
        get
        {
            return PopupManager.POPUP_ZPOS_MAX
                - PopupManager.POPUP_ZPOS_GAP * (m_AllPopupDepthOrderedList.Count - 1)
                - 1.0f;
        }
    }

    /// <summary>
    /// For one popup: 149 + 1 = 150.
    /// </summary>
    public float CurrPopupBGPanelZPos
    {
        get
        {
            return CurrPopupZPos + PopupManager.POPUP_BGPANEL_ZPOS;
        }
    }

    /// <summary>
    /// For one popup: 149 - 8 = 141.
    /// </summary>
    public float CurrPopupFGPanelZPos
    {
        get
        {
            return CurrPopupZPos + PopupManager.POPUP_FGPANEL_ZPOS;
        }
    }

    #endregion

    #region PopupManager Interface

    /// <summary>
    /// Must run before the first Update or OnGUI, which read these collections. Calling it again
    /// drops every tracked popup without calling its DestroyPopup.
    /// </summary>
    public void Init()
    {
        m_PopupCreatedList = new HashSet<PopupBase>();

        m_PopupLoadedList = new HashSet<PopupBase>();
        m_PopupLateLoadedList = new HashSet<PopupBase>();
        m_PopupUpdateList = new HashSet<PopupBase>();
        m_PopupDestroyList = new HashSet<PopupBase>();

        m_AllPopupOrderedList = new List<PopupBase>();
        m_AllPopupDepthOrderedList = new List<PopupBase>();
        m_PopupQueue = new Queue<PopupBase>();
        m_CurQueuePopup = null;
    }

    /// <summary>
    /// Shows the new popup at once only if nothing holds the queue; otherwise it waits until
    /// m_CurQueuePopup is destroyed.
    /// </summary>
    public T EnqueuePopup<T>() where T : PopupBase, new()
    {
        PopupBase newPopup = new T();

        m_PopupQueue.Enqueue(newPopup);
        if (m_CurQueuePopup == null)
        {
            ShowQueuePopup();
        }

        return newPopup as T;
    }

    /// <summary>
    /// Moves at most one popup into the created set. Called on enqueue and after each destroy pass.
    /// </summary>
    private void ShowQueuePopup()
    {
        if (m_CurQueuePopup == null && m_PopupQueue.Count > 0)
        {
            PopupBase newPopup = m_PopupQueue.Dequeue();
            m_CurQueuePopup = newPopup;
            m_PopupCreatedList.Add(newPopup);
        }
    }

    /// <summary>
    /// Makes curPopup the queue holder, replacing any earlier holder, queues the new popup behind
    /// anything already waiting, and closes curPopup. The new popup can appear only after
    /// DestroyPopupInternal removes curPopup.
    /// </summary>
    public T SwapPopup<T>(PopupBase curPopup) where T : PopupBase, new()
    {
        m_CurQueuePopup = curPopup;
        PopupBase newPopup = new T();
        m_PopupQueue.Enqueue(newPopup);
        curPopup.ClosePopup();

        return newPopup as T;
    }

    /// <summary>
    /// Unlike EnqueuePopup&lt;T&gt;(), this never shows the popup at once. It waits for the current
    /// holder, or for curPopup if there is none.
    /// </summary>
    public T EnqueuePopup<T>(PopupBase curPopup) where T : PopupBase, new()
    {
        if (m_CurQueuePopup == null) m_CurQueuePopup = curPopup;
        PopupBase newPopup = new T();
        m_PopupQueue.Enqueue(newPopup);

        return newPopup as T;
    }

    /// <summary>
    /// Bypasses the queue; the popup starts loading on the next Update.
    /// </summary>
    public T ShowPopup<T>() where T : PopupBase, new()
    {
        PopupBase newPopup = new T();

        m_PopupCreatedList.Add(newPopup);

        return newPopup as T;
    }

    /// <summary>
    /// Until the delay ends the popup is in no set, so HasPopup, DestroyPopup and DestroyAllPopup
    /// do not see it.
    /// </summary>
    public T ShowPopup<T>(float delayTime) where T : PopupBase, new()
    {
        PopupBase newPopup = new T();

        StartCoroutine(PopupDelayer(newPopup, delayTime));

        return newPopup as T;
    }

    /// <summary>
    /// Counts popups from load until destroy, including ones closed but not yet destroyed.
    /// </summary>
    public bool HasPopup()
    {
        return m_AllPopupOrderedList.Count > 0 ? true : false;
    }

    public bool IsExistPopup(PopupBase popup)
    {
        if (popup == null) return false;
        return m_AllPopupOrderedList.Contains(popup);
    }

    /// <summary>
    /// Matches the exact runtime type only; a subclass of popupType does not count.
    /// </summary>
    public bool IsExistPopup(System.Type popupType)
    {
        foreach (PopupBase popup in m_AllPopupOrderedList) {
            if (popup.GetType() == popupType) return true;
        }

        return false;
    }

    public int GetPopupCount()
    {
        return m_AllPopupOrderedList.Count;
    }

    /// <summary>
    /// Only loaded popups are in the ordered list, so a popup shown since the last Update is not
    /// found and only logs a warning. Actual removal waits for the next Update.
    /// </summary>
    public void DestroyPopup(PopupBase popup)
    {
        if (m_AllPopupOrderedList.Contains(popup))
        {
            m_PopupDestroyList.Add(popup);
        }
        else
        {
            GL.Inst.DebugLogWarning("PopupManager::DestroyPopup(): The popup window trying to destroy has not found!");
        }


    }

    /// <summary>
    /// Popups still only created are not yet in the ordered list, so they go straight to the
    /// destroy set. The rest are collected and passed through DestroyPopup.
    /// </summary>
    public void DestroyAllPopup()
    {
        List<PopupBase> popupList = new List<PopupBase>();

        foreach (PopupBase popup in m_PopupCreatedList)
        {
            m_PopupDestroyList.Add(popup);
        }

        foreach (PopupBase popup in m_PopupLoadedList)
        {
            popupList.Add(popup);
        }

        foreach (PopupBase popup in m_PopupLateLoadedList)
        {
            popupList.Add(popup);
        }

        foreach (PopupBase popup in m_PopupUpdateList)
        {
            popupList.Add(popup);
        }

        foreach (PopupBase popup in popupList)
        {
            DestroyPopup(popup);
        }


    }

    /// <summary>
    /// 최상단의 팝업이 종료가능한 팝업이라면 팝업을 종료시킵니다.
    /// </summary>
    public void CloseLastPopup()
    {
        if (HasPopup())
        {
            // Topmost here is the last loaded popup still alive, taken from the ordered list, not
            // the depth list.
            PopupBase curPopup = m_AllPopupOrderedList[m_AllPopupOrderedList.Count - 1];
            if (curPopup.CanEscapePopup())
            {
                curPopup.ClosePopup();
            }
        }
    }

    public void CloseAllPopup()
    {
        foreach (PopupBase popup in m_AllPopupOrderedList)
        {
            if (popup.CanEscapePopup())
            {
                popup.ClosePopup();
            }
        }
    }
    #endregion

    #region Privates

    /// <summary>
    /// Only popups that reached LoadPopup get DestroyPopup called; one still only in the created
    /// set is just dropped. The depth list is left to ClosePopup.
    /// </summary>
    private void DestroyPopupInternal()
    {
        foreach (PopupBase popup in m_PopupDestroyList)
        {
            if (m_PopupCreatedList.Contains(popup)
                || m_PopupLoadedList.Contains(popup)
                || m_PopupLateLoadedList.Contains(popup)
                || m_PopupUpdateList.Contains(popup))
            {
                m_PopupCreatedList.Remove(popup);

                if (m_PopupLoadedList.Contains(popup)
                    || m_PopupLateLoadedList.Contains(popup)
                    || m_PopupUpdateList.Contains(popup))
                {
                    m_PopupLoadedList.Remove(popup);
                    m_PopupLateLoadedList.Remove(popup);
                    m_PopupUpdateList.Remove(popup);

                    popup.DestroyPopup();
                }
            }

            if (m_AllPopupOrderedList.Contains(popup))
            {
                m_AllPopupOrderedList.Remove(popup);
            }

            if (m_CurQueuePopup == popup)
            {
                m_CurQueuePopup = null;
            }
        }

        // Clearing the set and then releasing the queue lets the next queued popup enter the
        // created set before LoadPopup runs later in this same Update.
        m_PopupDestroyList.Clear();
        ShowQueuePopup();
    }

    private void LoadPopup()
    {
        // Each popup is added to both lists and announced through CurrectPopup before its own
        // LoadPopup runs, so the callbacks see it as topmost first.
        foreach (PopupBase popup in m_PopupCreatedList)
        {
            m_AllPopupOrderedList.Add(popup);
            m_AllPopupDepthOrderedList.Add(popup);

            CurrectPopup();

            popup.LoadPopup();
            m_PopupLoadedList.Add(popup);
        }
    }

    private void LateLoadPopup()
    {
        // On the first pass after loading, the popup is still in the created set, so it is only
        // removed from there. The next pass calls LateLoadPopup.
        foreach (PopupBase popup in m_PopupLoadedList)
        {
            if (m_PopupCreatedList.Contains(popup))
            {
                m_PopupCreatedList.Remove(popup);
            }
            else
            {
                popup.LateLoadPopup();
                m_PopupLateLoadedList.Add(popup);
            }
        }
    }

    private void UpdatePopup()
    {
        // The same one-pass delay applies. A popup shown before frame 1 gets LoadPopup in frame 1,
        // LateLoadPopup in frame 2, then joins the update set and gets its first UpdatePopup in
        // frame 3.
        foreach (PopupBase popup in m_PopupLateLoadedList)
        {
            if (m_PopupLoadedList.Contains(popup))
            {
                m_PopupLoadedList.Remove(popup);
            }
            else
            {
                m_PopupUpdateList.Add(popup);
            }
        }

        foreach (PopupBase popup in m_PopupUpdateList)
        {
            popup.UpdatePopup();
        }

    }

    private void UpdateGUI()
    {
        foreach (PopupBase popup in m_PopupUpdateList)
        {
            if (m_PopupLateLoadedList.Contains(popup))
            {
                m_PopupLateLoadedList.Remove(popup);
            }
            else
            {
                popup.UpdateGUI();
            }
        }
    }

    /// <summary>
    /// Adds the popup to the created set after delayTime. The coroutine stops if this component's
    /// GameObject is deactivated or destroyed first.
    /// </summary>
    private IEnumerator PopupDelayer(PopupBase popup, float delayTime)
    {
        yield return new WaitForSeconds(delayTime);
        m_PopupCreatedList.Add(popup);

    }
    #endregion

    #region Depth Manager

    /// <summary>
    /// The only place entries leave the depth list. Passing a popup that is absent still fires the
    /// callbacks.
    /// </summary>
    public void ClosePopup(PopupBase popup)
    {
        if (m_AllPopupDepthOrderedList.Contains(popup))
        {
            m_AllPopupDepthOrderedList.Remove(popup);
        }

        CurrectPopup();
    }

    /// <summary>
    /// With an empty depth list the change callback gets false and the update callback is skipped.
    /// </summary>
    private void CurrectPopup()
    {
        int lastIdx = m_AllPopupDepthOrderedList.Count - 1;

        if (m_PopupChangeCallBack != null)
        {
            m_PopupChangeCallBack(lastIdx >= 0);
        }
        if (lastIdx == -1) return;

        if (m_PopupUpdatedCallBack != null)
        {
            m_PopupUpdatedCallBack(m_AllPopupDepthOrderedList[lastIdx]);
        }
    }
    #endregion
}
