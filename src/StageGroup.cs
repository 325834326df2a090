/*
 * Sets the state of each stage icon in a chapter from saved stage data, walking the icons in
 * order. Each stage that has a result is Clear. The first stage without one is open, and every
 * stage after it is locked.
 */
using UnityEngine;
using System.Collections.Generic;

public class StageGroup : MonoBehaviour
{
    [SerializeField]
    private StageIcon[] m_StageIcon;

    private bool m_StageOpen = true;

    public StageIcon[] GetStageIconArr
    {
        get { return this.m_StageIcon; }
    }

    /// <summary> 챕터씬 스테이지 아이콘 초기화 </summary>
    public void StageIconSetting(int _chapterIndex, List<LocalDataManager.StageInfo.Stage> _stage, Orpheus_MainScene _orpheus_MainScene)
    {
        if (m_StageIcon == null)
            return;

        m_StageOpen = true;
        // _stage is read by icon index, so it needs at least as many entries as m_StageIcon.
        for (int i = 0; i < m_StageIcon.Length; i++)
        {
            Utile.Enums.StageIconState temp_StageStatus = Utile.Enums.StageIconState.CrackLock;
            if (m_StageOpen == true)
            {
                if (_stage[i].result > 0)
                {
                    temp_StageStatus = Utile.Enums.StageIconState.Clear;
                }
                else
                {
                    if (_stage[i].rewardVNID > 0)
                    {
                        temp_StageStatus = Utile.Enums.StageIconState.BigCrackOpen;
                    }
                    else
                    {
                        temp_StageStatus = Utile.Enums.StageIconState.CrackOpen;
                    }
                    // This closes the chapter at the first uncleared stage. For results {2, 0, 0}
                    // the icons become Clear, CrackOpen (BigCrackOpen when rewardVNID > 0), and
                    // then CrackLock or BigCrackLock.
                    m_StageOpen = false;
                }
            }
            else
            {
                if (_stage[i].rewardVNID > 0)
                {
                    temp_StageStatus = Utile.Enums.StageIconState.BigCrackLock;
                }
                else
                {
                    temp_StageStatus = Utile.Enums.StageIconState.CrackLock;
                }
            }

            // The stage result is passed again as the star count.
            m_StageIcon[i].InitScripts(_chapterIndex, i, _stage[i], _stage[i].result, temp_StageStatus, _orpheus_MainScene);
        }
    }
}
