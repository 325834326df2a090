using System;
using UnityEngine;

/// <summary>
/// One chapter entry of the chapter drop-down: its icon, number and stars. Only chapters already
/// reached can be picked.
/// </summary>
public class ChapterChoice : MonoBehaviour
{
    private UISprite m_IconSprite;
    private UILabel m_ChapterNumberLabel;
    private UILabel m_StarSumLabel;
    private BoxCollider m_BoxCollider;

    /// <summary> 챕터 인덱스 </summary>
    private int m_ChapterIndex;

    /// <summary> 챕터 선택 콜백 (인덱스 전달) </summary>
    private Action<int> m_ChoiceCallBack;

    void Awake()
    {
        // Found here, not in Start: the drop-down is set up and then hidden before Start would run.
        FindGameObjects();
    }

    private void FindGameObjects()
    {
        m_IconSprite = transform.Find("Icon").GetComponent<UISprite>();
        m_ChapterNumberLabel = transform.Find("ChapterNumber").GetComponent<UILabel>();
        m_StarSumLabel = transform.Find("StarSum").GetComponent<UILabel>();
        m_BoxCollider = GetComponent<BoxCollider>();
    }

    /// <summary>
    /// A disabled entry is greyed, cannot be tapped and calls nothing.
    /// </summary>
    public void InitSetting(bool _enabled, int _chapterIndex, int _starSum, Action<int> _choiceCallBack = null)
    {
        m_ChapterIndex = _chapterIndex;
        m_ChoiceCallBack = _choiceCallBack;

        // Same icon names as the top bar, e.g. index 3 gives chapter_icon_03.
        m_IconSprite.spriteName = string.Format("chapter_icon_{0:00}", _chapterIndex);
        m_IconSprite.color = _enabled ? Color.white : new Color(0.5f, 0.5f, 0.5f);
        m_ChapterNumberLabel.text = (_chapterIndex + 1).ToString();
        m_StarSumLabel.text = _starSum.ToString();

        m_BoxCollider.enabled = _enabled;
        if (_enabled)
        {
            GL.Inst.InstallButtonEvent(gameObject, this, "Button_ChapterChoice");
        }
    }

    private void Button_ChapterChoice()
    {
        GL.Inst.SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal);

        m_ChoiceCallBack(m_ChapterIndex);
    }
}
