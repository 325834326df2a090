/*
 * Drives one stage button on the chapter screen. InitScripts takes the chapter and stage indices
 * and an icon state, sets the star sprite, and calls StageIconStateSetting. That method turns the
 * button's collider and click message on or off and picks either a static sprite or a 12-frame
 * loop. Update plays the loop only while the animation is active. On click, Button_StageOpen
 * writes the selection into the shared stage info and asks the main scene to enter the stage or a
 * tutorial visual novel.
 */
using UnityEngine;

public class StageIcon : MonoBehaviour
{
    /// <summary> 챕터 씬 </summary>
    private Orpheus_MainScene m_Orpheus_MainScene;

    public Utile.Enums.StageIconState m_StageIconState = new Utile.Enums.StageIconState();

    /// <summary> 스테이지 클리어 별 이미지 </summary>
    [SerializeField]
    private UISprite m_StarIcon;

    /// <summary> 스테이지 이미지 </summary>
    [SerializeField]
    private UISprite m_Icon;

    /// <summary> 스테이지 선택 시 이펙트 </summary>
    [SerializeField]
    private GameObject m_EffectClickObj;

    /// <summary> 스테이지 선택 버튼 </summary>
    [SerializeField]
    private UIButton m_IconBtn;

    public UIButton IconButton
    {
        get { return this.m_IconBtn; }
    }

    /// <summary> 스테이지 오픈 유무 이미지 변경 및 터치 가능여부 </summary>
    [SerializeField]
    private BoxCollider m_BoxCollider;

    /// <summary> 챕터 번호 </summary>
    private int m_IndexChpater;

    /// <summary> 스테이지 번호 </summary>
    private int m_IndexStage;

    /// <summary> 애니메이션 이미지 확인 </summary>
    private bool animationCheck = false;

    /// <summary> 아이콘 이미지 애니메이션 이미지 경로 </summary>
    private string[] aniNameArr = new string[12];

    /// <summary> 애니메이션 타이머  </summary>
    private float aniTimer = 0.0f;

    /// <summary> 애니메이션 속도 </summary>
    private const float aniSpeed = 0.075f;

    /// <summary> 애니메이션 인덱스 </summary>
    [SerializeField]
    private int aniIndex = 0;

    /// <summary> 스테이지 아이콘 초기화 </summary>
    public void InitScripts(int _chapterIndex, int _stageIndex, LocalDataManager.StageInfo.Stage _stage, int _starCount, Utile.Enums.StageIconState _stageIconState, Orpheus_MainScene _orpheus_MainScene)
    {
        m_IndexChpater = _chapterIndex;
        m_IndexStage = _stageIndex;
        m_StageIconState = _stageIconState;

        // Only the first scene passed in is kept, so later calls cannot replace it.
        if (m_Orpheus_MainScene == null)
        {
            m_Orpheus_MainScene = _orpheus_MainScene;
        }

        // A result of 3 shows sprite "clear_rank_3". With no result, the star is hidden.
        if (_starCount > 0)
        {
            m_StarIcon.spriteName = string.Format("clear_rank_{0}", _starCount);
            m_StarIcon.enabled = true;
        }
        else
        {
            m_StarIcon.spriteName = string.Format("clear_rank_{0}", 0);
            m_StarIcon.enabled = false;
        }

        // Only the open crack states animate. Clear can be pressed but stays a static sprite.
        switch (_stageIconState)
        {
            case Utile.Enums.StageIconState.CrackLock:
                {
                    StageIconStateSetting(false, "Crack_Lock", false);
                    
                    break;
                }
            case Utile.Enums.StageIconState.CrackOpen:
                {
                    StageIconStateSetting(true, "Crack", true);
                    break;
                }
            case Utile.Enums.StageIconState.BigCrackLock:
                {
                    StageIconStateSetting(false, "BigCrack_Lock", false);
                    break;
                }
            case Utile.Enums.StageIconState.BigCrackOpen:
                {
                    StageIconStateSetting(true, "BigCrack", true);
                    break;
                }
            case Utile.Enums.StageIconState.Clear:
                {
                    StageIconStateSetting(true, "Stage_Clear", false);
                    break;
                }
        }
        // Restarts the frame loop from the first frame whenever the icon is set up again.
        aniIndex = 0;
        aniTimer = 0.0f;
    }
    /// <summary> 오픈된 스테이지 이펙트 및 애니메이션 </summary>
    private void Update()
    {
        if (animationCheck == true)
        {
            aniTimer += Time.deltaTime;
            // A new frame is shown once more than 0.075 seconds have built up. The timer then goes
            // back to zero, so any leftover time is dropped.
            if (aniTimer > aniSpeed)
            {
                // After the last frame (index 11 of the 12) the loop goes back to index 0.
                if (aniIndex < aniNameArr.Length - 1)
                {
                    aniIndex++;
                }
                else
                {
                    aniIndex = 0;
                }
                m_Icon.spriteName = aniNameArr[aniIndex];
                aniTimer = 0.0f;
            }
        }
    }

    /// <summary> 스테이지 상태에 따른 세팅 </summary>
    private void StageIconStateSetting(bool _open, string _iconName, bool _animation)
    {
        if (_open == true)
        {
            m_BoxCollider.enabled = true;
            // A click on the button now calls Button_StageOpen on this object.
            GL.Inst.InstallButtonMsg(m_IconBtn.gameObject, this.gameObject, "Button_StageOpen");
        }
        else
        {
            // A locked icon loses its click message and its collider, so it cannot be pressed.
            GL.Inst.UninstallButtonMsg(m_IconBtn.gameObject, this.gameObject, "Button_StageOpen");
            m_BoxCollider.enabled = false;
        }

        m_IconBtn.tweenTarget = null;

        if (_animation == true)
        {
            for (int i = 0; i < aniNameArr.Length; i++)
            {
                // Builds frame names with a two-digit index, so "Crack" gives "Crack_00" through
                // "Crack_11".
                aniNameArr[i] = string.Format("{0}_{1:D2}", _iconName, i);
            }
            m_Icon.spriteName = aniNameArr[0];
        }
        else
        {
            m_Icon.spriteName = _iconName;
        }
        animationCheck = _animation;
        // Disabling the StageIcon on this object stops Unity from calling Update for icons that
        // don't animate.
        GetComponent<StageIcon>().enabled = _animation;
        m_EffectClickObj.SetActive(_animation);
    }

    /// <summary> 해당 스테이지 선택 </summary>
    private void Button_StageOpen()
    {
        // The chosen chapter and stage are saved in the shared stage info before the scene
        // changes.
        GL.Inst.LocalDataMgr.m_StageInfo.indexChapter = m_IndexChpater;
        GL.Inst.LocalDataMgr.m_StageInfo.indexStage = m_IndexStage;
        GL.Inst.m_ScoreMode = false;
        if (m_Orpheus_MainScene != null)
        {
            int temp_VND_ID = GL.Inst.LocalDataMgr.m_StageInfo.chapter[m_IndexChpater].stage[m_IndexStage].tutorialVNID;
            // If the check passes for this stage's tutorialVNID, the stage opens. Otherwise the
            // visual novel with that ID plays first.
            if (GL.Inst.LocalDataMgr.m_StageInfo.GetTutorialOpenCheck(temp_VND_ID))
            {
                m_Orpheus_MainScene.StageSceneEnter();
            }
            else
            {
                m_Orpheus_MainScene.VNSceneEnter(temp_VND_ID);
            }
        }
    }
}
