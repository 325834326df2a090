/*
 * Drives one visual-novel run on screen: it walks scene data from m_VisualNovelData, builds each
 * scene's background, map, characters, effects and dialogue box, types the dialogue out over time,
 * and advances through branches, name input or automatic timers. LaunchNextScene is the entry for
 * every scene; it restarts m_CurrentDepth, records a log entry and picks between the title, map
 * and plain dialogue paths, which rejoin at SetVNUIData once their tweens finish. In normal play
 * each choice goes to the server and the reply callbacks launch the next scene, while debug mode
 * (no current quest data) and replay mode advance locally. A capped list of log entries feeds the
 * log popup built from VisualNovelLogItemUI.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;

[AddComponentMenu("Project/Scenes/VisualNovelScene/UI/VisualNovelUI")]
public partial class VisualNovelUI : MonoBehaviour
{
    #region Constant
    const int EFFECT_DEPTH_GAP = 10;
    /// <summary>
    /// Cap on stored log entries; AddSceneLog and AddBranchSelectLog drop the oldest as soon as the
    /// list holds one more than this.
    /// </summary>
    const int MAX_LOG_COUNT = 100;

    /// <summary>
    /// Typing time per character, so a scene with 150 characters across its three lines types out
    /// in 1.5 seconds.
    /// </summary>
    const float DURATION_PER_TYPECHAR = 0.01f;		    // (초)
    /// <summary>
    /// Also reused as the fade-in delay of the title calendar in SetTitleUI.
    /// </summary>
    const float DURATION_REWARD_EFFECT = 0.8f;          // 리워드 (초)
    /// <summary>
    /// Stagger between successive reward effects, and the per-reward wait in ShowRewardGetHeroine.
    /// </summary>
    const float DURATION_REWARD_EFFECT_GAB = 0.5f;      // 리워드 (초)
    const int FONT_SPACING = 6;

    /// <summary>
    /// Length of the dialogue box slide in ShowContentsUI.
    /// </summary>
    const float TEXT_SHOW_DURATION = 0.2f;              // (초)
    const float TEXT_MIN_HEIGHT = 180f;
    /// <summary>
    /// Offset of the first dialogue line below the label anchor; ShowTextEffect also reuses it as
    /// the jump height and ShowRewardEffect as the horizontal step between rewards.
    /// </summary>
    const float TEXT_TOP_GAP = 30f;
    const float TEXT_BOTTOM_GAP = 20f;
    /// <summary>
    /// Space between dialogue lines in ChangeTextUI; also the sideways shake width in
    /// ShowTextEffect.
    /// </summary>
    const float TEXT_LINE_GAP = 15f;
    /// <summary>
    /// Distance of the speaker name title above the dialogue background.
    /// </summary>
    const float TEXT_TITLE_GAP = 33f;
    const float CHAR_TOP_GAP = 415f;
    #endregion

    #region Field
    /// <summary>
    /// Which interactive overlay is waiting for the player, so the log popup can hide it and bring
    /// it back afterwards.
    /// </summary>
    private enum VNInputType 
    {
        None = -1,
        Input,
        Branch,
    }

    /// <summary>
    /// Kind of background the skip path restores, chosen in SetSkipSceneBG.
    /// </summary>
    private enum SkipSceneType
    {
        None = 0,
        BG,
        Map,
    }

    /// <summary>
    /// One row of the log; the three content fields mirror the three dialogue labels, and a null or
    /// empty narrator hides the row's title.
    /// </summary>
    private class VNLogData
    {
        public string m_Narrator = null;
        public string m_Content1 = null;
        public string m_Content2 = null;
        public string m_Content3 = null;    

    }

    // Inspector
    #region - Inspector Variable
    [SerializeField] public VisualNovelScene m_VisualNovelScene = null;
    [SerializeField] public VisualNovelDataMgr m_VisualNovelDataMgr = null;
    [SerializeField] public VisualNovelData m_VisualNovelData = null;
    [SerializeField] public Camera m_VisualNovelCamera = null;

    // Game Objects
    [Space(10f)]
    [Header("Game Object"), Space(10f)]
    [SerializeField] private GameObject m_FGSpriteObj = null;
    [SerializeField] private GameObject m_BGTextureObj = null;
    [SerializeField] private GameObject m_MapBGTextureObj = null;
    [SerializeField] private GameObject m_MapSphereSpriteSrcObj = null;
    [SerializeField] private GameObject m_SkipBtnObj = null;
    [SerializeField] private GameObject m_LogBtnObj = null;
    [SerializeField] private GameObject m_OutBtnObj = null;
    [SerializeField] private GameObject m_ContentsParentObj = null;
    [SerializeField] private GameObject m_ContentLabelOffsetObj = null;
    [SerializeField] private GameObject m_Content01LabelObj = null;
    [SerializeField] private GameObject m_Content02LabelObj = null;
    [SerializeField] private GameObject m_Content03LabelObj = null;
    [SerializeField] private GameObject m_DummyLabelObj = null;
    [SerializeField] private GameObject m_ContentNextBtnObj = null;
    [SerializeField] private GameObject m_ContentBGSpriteObj = null;
    [SerializeField] private GameObject m_ContentNameTitleObj = null;
    [SerializeField] private GameObject m_ContentNameTitleLabelObj = null;
    [SerializeField] private GameObject m_BranchesParentObj = null;
    [SerializeField] private GameObject m_BranchBGSpriteObj = null;
    [SerializeField] private GameObject m_BranchNodeParentObj = null;
    [SerializeField] private GameObject m_BranchNodeSrcObj = null;
    [SerializeField] private GameObject m_BranchContentsObj = null;
    [SerializeField] private GameObject m_BranchContentsLabelOffsetObj = null;
    [SerializeField] private GameObject m_BranchContent01LabelObj = null;
    [SerializeField] private GameObject m_BranchContent02LabelObj = null;
    [SerializeField] private GameObject m_BranchContent03LabelObj = null;
    [SerializeField] private GameObject m_CharacterParentObj = null;
    [SerializeField] private GameObject m_CharacterBaseSpriteObj = null;
    [SerializeField] private GameObject m_CharacterProfileSpriteObj = null;
    [SerializeField] private GameObject m_CharacterProfileFGSpriteObj = null;
    [SerializeField] private GameObject m_CharacterNameBGSpriteObj = null;
    [SerializeField] private GameObject m_CharacterNameLabelObj = null;
    [SerializeField] private GameObject m_CharactersParentObj = null;
    [SerializeField] private GameObject m_CharacterSrcObj = null;
    [SerializeField] private GameObject m_EffectsParentObj = null;
    [SerializeField] private GameObject m_EffectSrcObj = null;
    [SerializeField] private GameObject m_EffectSpriteSrcObj = null;
    [SerializeField] private GameObject m_InputUIParentObj = null;
    [SerializeField] private GameObject m_InputUIBGSpriteObj = null;
    [SerializeField] private GameObject m_InputUIContentsBGSpriteObj = null;
    [SerializeField] private GameObject m_LogParentObj = null;
    [SerializeField] private GameObject m_LogBSpriteObj = null;
    [SerializeField] private GameObject m_LogPanelObj = null;
    [SerializeField] private GameObject m_LogItemSrcObj = null;
    [SerializeField] private GameObject m_LogCloseBtnObj = null;
    [SerializeField] private GameObject m_ToggleBtnObj = null;
    [SerializeField] private GameObject m_CharacterEffectTextureObj = null;
    [SerializeField] private GameObject m_TitleObj = null;
    [SerializeField] private GameObject m_TitleBGSpriteObj = null;
    [SerializeField] private GameObject m_TitleBackBGSpriteObj = null;
    [SerializeField] private GameObject m_TitleCalUIObj = null;
    [SerializeField] private GameObject m_TitleYearNumObj = null;
    [SerializeField] private GameObject m_TitleYearObj = null;
    [SerializeField] private GameObject m_TitleMonthNumObj = null;
    [SerializeField] private GameObject m_TitleMonthObj = null;


    // UI widgets
    [Space(10f)]
    [Header("UI Object"), Space(10f)]
    [SerializeField] private UISprite m_FGSprite = null;
    [SerializeField] private UITexture m_BGTexture = null;
    [SerializeField] private UITexture m_MapBGTexture = null;
    [SerializeField] private UISprite m_CharacterProfileSprite = null;
    [SerializeField] private UISprite m_CharacterProfileFGSprite = null;
    [SerializeField] private UILabel m_CharacterNameLabel = null;
    [SerializeField] private UILabel m_Content01Label = null;
    [SerializeField] private UILabel m_Content02Label = null;
    [SerializeField] private UILabel m_Content03Label = null;
    [SerializeField] private UILabel m_DummyLabel = null;
    [SerializeField] private UISprite m_ContentBGSprite = null;
    [SerializeField] private UILabel m_ContentNameTitleLabel = null;
    [SerializeField] private UISprite m_BranchBGSprite = null;
    [SerializeField] private UISprite m_InputUIBGSprite = null;
    [SerializeField] private UISprite m_InputUIContentsBGSprite = null;
    [SerializeField] private UILabel m_BranchContent01Label = null;
    [SerializeField] private UILabel m_BranchContent02Label = null;
    [SerializeField] private UILabel m_BranchContent03Label = null;
    [SerializeField] private UISprite m_LogBSprite = null;
    [SerializeField] private UIPanel m_LogPanel = null;
    [SerializeField] private UIScrollView m_LogDraggablePanel = null;
    [SerializeField] private UIWidget m_TitleWidget = null;
    [SerializeField] private UIWidget m_TitleCalWidget = null;
    [SerializeField] private UILabel m_TitleYearNum = null;
    [SerializeField] private UILabel m_TitleYear = null;
    [SerializeField] private UILabel m_TitleMonthNum = null;
    [SerializeField] private UILabel m_TitleMonth = null;
    [SerializeField] private UISprite m_TitleBGSprite = null;
    [SerializeField] private UISprite m_TitleBackBGSprite = null;

    // sub UI
    [SerializeField] private VNInputUI m_InputUI = null;

    // SceneData
    [SerializeField] private VNSceneData m_SceneData = null;
    [SerializeField] private VNSceneData m_NextEventSceneData = null; // 이벤트 종료화면
    [SerializeField] private VNSceneBranchData m_SelectedBranchData = null;

    // Value field
    [Space(10f)]
    [Header("Value Field"), Space(10f)]
    [SerializeField] private int m_CurrentDepth = 0;
    [SerializeField] private string m_CurrentBGSound = string.Empty;
    /// <summary>
    /// When true, typing advances with RealTimeDeltaCalc instead of Time.deltaTime; Start sets it
    /// false.
    /// </summary>
    [SerializeField] private bool m_IgnoreTimeScale = false;
    /// <summary>
    /// Set in Start when there is no current user quest data; in this mode no server requests are
    /// made and scenes advance locally.
    /// </summary>
    [SerializeField] private bool m_IsDebugMode = false;
    /// <summary>
    /// Set in Start when the data manager reports that this story's log has ended; buttons are then
    /// wired to the replay handlers and the saved log is handed to branch nodes.
    /// </summary>
    [SerializeField] private bool m_IsReplayMode = false;

    // Type effect anim
    [SerializeField] private RealTimeDeltaCalc m_TypeRealTimeDelta = null;
    /// <summary>
    /// Total typing time in seconds for the current scene, derived from m_TypeCharLength.
    /// </summary>
    [SerializeField] private float m_TypeDurationTime = 0f;
    [SerializeField] private float m_TypeDeltaTime = 0f;
    [SerializeField] private bool m_TypeStarted = false;
    /// <summary>
    /// Combined length of the three content strings after markup is added, so tag characters count
    /// toward typing time.
    /// </summary>
    [SerializeField] private int m_TypeCharLength = 0;

    /// <summary>
    /// Newest entries at the end; turned into UI rows only when the log popup opens.
    /// </summary>
    [SerializeField] private List<VNLogData> m_VNLogDataList = null;

    /// <summary>
    /// Resting position of the dialogue box, captured from the layout in FindGameObjects;
    /// ShowContentsUI slides between it and a point one background height lower.
    /// </summary>
    [SerializeField] private Vector3 m_ContentDefaultPos = Vector3.zero;         // 텍스트 목표 위치
    /// <summary>
    /// Position captured just before typing starts; text effects jump or shake around it and end
    /// back on it.
    /// </summary>
    [SerializeField] private Vector3 m_ContentFixPos = Vector3.zero;

    [SerializeField] private UIAtlas m_HeroProfileAtlas = null;
    /// <summary>
    /// Set by SetCharacter when a portrait is ready; Update consumes it on the first typing frame
    /// so ShowCharacter runs once.
    /// </summary>
    [SerializeField] private bool m_IsCharacter = false;                         // 캐릭터 - key

    [SerializeField] private TweenPosition m_BranchTween = null;
    /// <summary>
    /// Becomes Branch in SetBranchData and Input in ShowInputUI; cleared when a branch is picked or
    /// the input closes.
    /// </summary>
    [SerializeField] private VNInputType m_ActiveInput = VNInputType.None;
    /// <summary>
    /// True while the dialogue box slide tween runs; next and skip clicks are ignored until
    /// SetVNUIData clears it.
    /// </summary>
    [SerializeField] private bool m_ShowingContents = false;
    [SerializeField] private long m_HiredLogID = 0L;

    /// <summary>
    /// Each flag lets a line's text effect fire only once per typing pass; ResetTypeAnimVariables
    /// clears all three.
    /// </summary>
    [SerializeField] private bool m_IsStartTextAnim1 = false;               // 텍스트 개별 연출 - key
    [SerializeField] private bool m_IsStartTextAnim2 = false;
    [SerializeField] private bool m_IsStartTextAnim3 = false;

    [SerializeField] private string m_PreviousHeroSpriteName = null;            // 동일한 이름 캐릭터인 경우 이펙트 적용X
    [SerializeField] private List<string> m_PreviousEffectSoundList = null;         // 사운드 중복 재생 방지 리스트

    /// <summary>
    /// Only AutoNextScene is stored here, so StopCoroutine() can cancel a pending auto-advance when
    /// another scene is launched.
    /// </summary>
    [SerializeField] private Coroutine m_CurCoroutine = null;
    /// <summary>
    /// True from the start of a reward effect until its total duration has passed;
    /// DelayLaunchNextScene waits on it.
    /// </summary>
    [SerializeField] private bool m_IsShowingEffect = false;

    /// <summary>
    /// Local positions of map markers, one row per EffectPosition index; SetMapSphereUI reads
    /// column 0 as x and column 1 as y and skips indices outside the row count.
    /// </summary>
    private int[,] m_MapPos = new int[,]
    {
        {463, 607}, {344, 582}, {250, 581}, {268, 518}, {164, 535}, {203, 482}, {216, 428}, {159, 416}, {79, 455}, {77, 407},
        {294, 467}, {400, 438}, {386, 343}, {315, 302}, {423, 243}, {275, 404}, {217, 356}, {180, 335}, {281, 350}, {227, 281},
        {153, 295}, {146, 195}, {112, 385}, {84, 327}, {-13, 321}, {-78, 347}, {-162, 409}, {-267, 381}, {-308, 497}, {-318, 408},
        {-210, 322}, {-152, 259}, {-52, 170}, {-259, 233}, {-335, 95}, {-173, 138}, {-221, 6}, {-425, -2}, {-261, -143}, {-438, -180},
        {94, 283}, {102, 230}, {35, 233}, {213, 157}, {-36, 224}, {42, 143}, {124, 37}, {-37, -12}, {143, -117}, {33, -114},
        {245, 220}, {298, 200}, {355, 163}, {432, 144}, {445, 90}, {260, 32}, {346, -42}, {190, -231}, {-57, -269}, {-239, -343},
    };

    #endregion
    #endregion

    #region Initialize Function
    /// <summary>
    /// Resets all run state and wires the UI; nothing is launched here, LaunchScene starts the
    /// first scene.
    /// </summary>
    private void Start()
    {
        // system variables
        m_VNLogDataList = new List<VNLogData>();

        m_InputUI = null;

        // init field
        m_SceneData = null;
        m_NextEventSceneData = null;
        m_SelectedBranchData = null;
        m_TypeStarted = false;
        m_IsCharacter = false;
        m_ShowingContents = false;
        m_ActiveInput = VNInputType.None;
        m_CurrentDepth = 0;
        m_CurrentBGSound = string.Empty;
        m_IgnoreTimeScale = false;
        // The two mode flags must be set before FindGameObjects and InitScripts, since the out
        // button's visibility and the choice of next and skip handlers depend on them.
        m_IsDebugMode = (m_VisualNovelDataMgr.CurrUserQuestData == null);
        m_IsReplayMode = m_VisualNovelDataMgr.HasCurrVisualNovelLogEnd();
        m_HiredLogID = 0L;

        m_IsStartTextAnim1 = false;
        m_IsStartTextAnim2 = false;
        m_IsStartTextAnim3 = false;

        m_PreviousHeroSpriteName = null;
        // Created here because ClearEffetSound empties it in place.
        m_PreviousEffectSoundList = new List<string>();

        m_CurCoroutine = null;
        m_IsShowingEffect = false;
        
        // init function
        ResetTypeAnimVariables();

        // Order matters: DoStretch and SetUI use the references FindGameObjects collects.
        FindGameObjects();
        InitScripts();
        DoStretch();

        SetUI();
    }
    
    /// <summary>
    /// Public entry that starts playback at the scene GetStartSceneID resolves; it relies on the
    /// references Start collects.
    /// </summary>
    public void LaunchScene()
    {
        LaunchNextScene(GetStartSceneID());
    }

    /// <summary>
    /// Per-frame driver of the typing animation; nothing runs while m_TypeStarted is false.
    /// </summary>
    private void Update()
    {
        if (m_TypeStarted == true)
        {
            // The portrait appears on the first typing frame rather than in SetCharacter, and the
            // flag is cleared so its entrance tween is created once per scene.
            if (m_IsCharacter == true)
            {
                ShowCharacter();
                m_IsCharacter = false;
            }

            UpdateTypeAnim();
        }
    }

    #endregion

    #region Event from factory
    /// <summary>
    /// Called by a branch node when it is picked. Clearing m_ActiveInput first keeps the log popup
    /// from reshowing the branch list; the chosen text is logged before SaveSceneLog advances or
    /// sends the request.
    /// </summary>
    public void OnBranchNodeClick(VNSceneBranchData branchData)
    {
        GL.Inst.SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal);

        m_ActiveInput = VNInputType.None;

        // set log data
        AddBranchSelectLog(branchData);

        // 로그 저장
        SaveSceneLog(branchData);
    }

    /// <summary>
    /// Receives the typed name. Debug and replay skip the server and advance at once; otherwise a
    /// request is sent for the scene's mode and its callback closes the input or shows an alert.
    /// Modes other than the two name inputs send nothing from here.
    /// </summary>
    public void OnInputEnd(string inputText)
    {
        if (m_IsDebugMode == true || m_IsReplayMode == true)
        {
            ShowInputUI(false);
            CheckBranchList();
        }
        else
        {
            switch (m_SceneData.SceneMode)
            {
                case GLEnum.VNSceneMode.InputPlayerName:
                    GL.Inst.ShowLoadingPopup();
                    GL.Inst.HttpNetMgr.VNChangeNickName(m_SceneData.ID, inputText, VNChangeNickNameCallBack);
                    break;

                case GLEnum.VNSceneMode.InputTerritoryName:
                    GL.Inst.ShowLoadingPopup();
                    GL.Inst.HttpNetMgr.VNChangeTerrName(m_SceneData.ID, inputText, VNChangeTerrNameCallBack);
                    break;
            }
        }
    }

    /// <summary>
    /// Resolves every UI reference by hierarchy path. Transform.Find returns null for a path that
    /// does not exist, so renaming any node in the prefab makes the .gameObject access throw and
    /// the scene never starts.
    /// </summary>
    private void FindGameObjects()
    {
        m_FGSpriteObj                      = transform.Find("Anchor_MM/VisualNovelFG").gameObject;
        m_BGTextureObj                     = transform.Find("Anchor_MM/VisualNovelBG").gameObject;
        m_MapBGTextureObj                  = transform.Find("Anchor_MM/VisualNovelMapBG").gameObject;
        m_MapSphereSpriteSrcObj            = m_MapBGTextureObj.transform.Find("SphereSprite").gameObject;
        m_SkipBtnObj                       = transform.Find("Anchor_TR/SkipBtn").gameObject;
        m_LogBtnObj                        = transform.Find("Anchor_TR/LogBtn").gameObject;
        m_LogCloseBtnObj                   = transform.Find("Anchor_TR/LogCloseBtn").gameObject;
        m_OutBtnObj                        = transform.Find("Anchor_TL/OutBtn").gameObject;
        m_ToggleBtnObj                     = transform.Find("Anchor_TL/ToggleBtn").gameObject;

        m_ContentsParentObj                = transform.Find("Anchor_MM/Contents").gameObject;
        m_ContentLabelOffsetObj            = m_ContentsParentObj.transform.Find("LabelOffset").gameObject;
        m_Content01LabelObj                = m_ContentLabelOffsetObj.transform.Find("Content01").gameObject;
        m_Content02LabelObj                = m_ContentLabelOffsetObj.transform.Find("Content02").gameObject;
        m_Content03LabelObj                = m_ContentLabelOffsetObj.transform.Find("Content03").gameObject;
        m_DummyLabelObj                    = m_ContentLabelOffsetObj.transform.Find("Dummy").gameObject;
        m_ContentNextBtnObj                = m_ContentsParentObj.transform.Find("NextBtn").gameObject;
        m_ContentBGSpriteObj               = m_ContentsParentObj.transform.Find("ContentsBG").gameObject;
        m_ContentNameTitleObj              = m_ContentsParentObj.transform.Find("NameTitle").gameObject;
        m_ContentNameTitleLabelObj         = m_ContentNameTitleObj.transform.Find("LabelOffset/TitleLabel").gameObject;

        m_BranchesParentObj                = transform.Find("Anchor_MM/Branches").gameObject;
        m_BranchBGSpriteObj                = m_BranchesParentObj.transform.Find("BranchBG").gameObject;
        m_BranchNodeParentObj              = m_BranchesParentObj.transform.Find("BranchNode").gameObject;
        m_BranchNodeSrcObj                 = m_BranchesParentObj.transform.Find("BranchNode/NodeSrc").gameObject;
        m_BranchContentsObj                = m_BranchesParentObj.transform.Find("Contents").gameObject;
        m_BranchContentsLabelOffsetObj     = m_BranchContentsObj.transform.Find("LabelOffset").gameObject;
        m_BranchContent01LabelObj          = m_BranchContentsLabelOffsetObj.transform.Find("Content01").gameObject;
        m_BranchContent02LabelObj          = m_BranchContentsLabelOffsetObj.transform.Find("Content02").gameObject;
        m_BranchContent03LabelObj          = m_BranchContentsLabelOffsetObj.transform.Find("Content03").gameObject;

        m_CharacterParentObj               = m_ContentsParentObj.transform.Find("Character").gameObject;
        m_CharacterBaseSpriteObj           = m_CharacterParentObj.transform.Find("BaseSprite").gameObject;
        m_CharacterProfileSpriteObj        = m_CharacterParentObj.transform.Find("CharacterSrc/ProfileSprite").gameObject;
        m_CharacterProfileFGSpriteObj      = m_CharacterParentObj.transform.Find("CharacterSrc/ProfileSprite/ProfileFGSprite").gameObject;
        m_CharacterNameBGSpriteObj         = m_CharacterProfileSpriteObj.transform.Find("NameBGSprite").gameObject;
        m_CharacterNameLabelObj            = m_CharacterProfileSpriteObj.transform.Find("NameLabel").gameObject;

        m_CharactersParentObj              = transform.Find("Anchor_MM/Characters").gameObject;
        m_CharacterSrcObj                  = m_CharactersParentObj.transform.Find("CharacterSrc").gameObject;

        m_EffectsParentObj                 = transform.Find("Anchor_MM/Effects").gameObject;
        m_EffectSrcObj                     = m_EffectsParentObj.transform.Find("EffectSrc").gameObject;
        m_EffectSpriteSrcObj               = m_EffectsParentObj.transform.Find("EffectSpriteSrc").gameObject;

        m_InputUIParentObj                 = transform.Find("Anchor_MM/InputUI").gameObject;
        m_InputUIBGSpriteObj               = m_InputUIParentObj.transform.Find("BGSprite").gameObject;
        m_InputUIContentsBGSpriteObj       = m_InputUIParentObj.transform.Find("InputField/ContentsBGSprite").gameObject;

        m_TitleObj                         = transform.Find("Anchor_MM/Title").gameObject;
        m_TitleBGSpriteObj                 = m_TitleObj.transform.Find("BGSprite").gameObject;
        m_TitleBackBGSpriteObj             = m_TitleObj.transform.Find("BackBGSprite").gameObject;
        m_TitleCalUIObj                    = m_TitleObj.transform.Find("CalUI").gameObject;
        m_TitleYearObj                     = m_TitleCalUIObj.transform.Find("Year").gameObject;
        m_TitleYearNumObj                  = m_TitleYearObj.transform.Find("YearNum").gameObject;
        m_TitleMonthObj                    = m_TitleCalUIObj.transform.Find("Month").gameObject;
        m_TitleMonthNumObj                 = m_TitleMonthObj.transform.Find("MonthNum").gameObject;

        m_LogParentObj                     = transform.Find("Anchor_TL/Log").gameObject;
        m_LogBSpriteObj                    = m_LogParentObj.transform.Find("LogBG").gameObject;
        m_LogPanelObj                      = m_LogParentObj.transform.Find("LogPanel").gameObject;
        m_LogItemSrcObj                    = m_LogPanelObj.transform.Find("LogItemUI").gameObject;

        // sprite
        m_FGSprite                          = m_FGSpriteObj.GetComponent<UISprite>();

        // textures
        m_BGTexture                        = m_BGTextureObj.GetComponent<UITexture>();
        m_MapBGTexture                     = m_MapBGTextureObj.GetComponent<UITexture>();

        // sprite
        m_CharacterProfileSprite           = m_CharacterProfileSpriteObj.GetComponent<UISprite>();
        m_CharacterProfileFGSprite         = m_CharacterProfileFGSpriteObj.GetComponent<UISprite>();
        m_CharacterNameLabel               = m_CharacterNameLabelObj.GetComponent<UILabel>();

        // label
        m_Content01Label                   = m_Content01LabelObj.GetComponent<UILabel>();
        m_Content02Label                   = m_Content02LabelObj.GetComponent<UILabel>();
        m_Content03Label                   = m_Content03LabelObj.GetComponent<UILabel>();
        m_DummyLabel                       = m_DummyLabelObj.GetComponent<UILabel>();
        m_ContentBGSprite                  = m_ContentBGSpriteObj.GetComponent<UISprite>();
        m_ContentNameTitleLabel            = m_ContentNameTitleLabelObj.GetComponent<UILabel>();

        // branchs
        m_BranchBGSprite                   = m_BranchBGSpriteObj.GetComponent<UISprite>();
        m_InputUIBGSprite                  = m_InputUIBGSpriteObj.GetComponent<UISprite>();
        m_InputUIContentsBGSprite          = m_InputUIContentsBGSpriteObj.GetComponent<UISprite>();
        m_BranchTween                      = m_BranchNodeParentObj.GetComponent<TweenPosition>();
        m_BranchContent01Label             = m_BranchContent01LabelObj.GetComponent<UILabel>();
        m_BranchContent02Label             = m_BranchContent02LabelObj.GetComponent<UILabel>();
        m_BranchContent03Label             = m_BranchContent03LabelObj.GetComponent<UILabel>();

        // title
        m_TitleWidget                      = m_TitleObj.GetComponent<UIWidget>();
        m_TitleCalWidget                   = m_TitleCalUIObj.GetComponent<UIWidget>();
        m_TitleCalWidget                   = m_TitleCalUIObj.GetComponent<UIWidget>();
        m_TitleYearNum                     = m_TitleYearNumObj.GetComponent<UILabel>();
        m_TitleYear                        = m_TitleYearObj.GetComponent<UILabel>();
        m_TitleMonthNum                    = m_TitleMonthNumObj.GetComponent<UILabel>();
        m_TitleMonth                       = m_TitleMonthObj.GetComponent<UILabel>();
        m_TitleBGSprite                    = m_TitleBGSpriteObj.GetComponent<UISprite>();
        m_TitleBackBGSprite                = m_TitleBackBGSpriteObj.GetComponent<UISprite>();

        // log
        m_LogBSprite                      = m_LogBSpriteObj.GetComponent<UISprite>();
        m_LogPanel                        = m_LogPanelObj.GetComponent<UIPanel>();
        m_LogDraggablePanel               = m_LogPanelObj.GetComponent<UIScrollView>();
                
        // tunning        
        m_FGSpriteObj.SetActive(false);        
        // The out button is visible only in debug or replay, which is why the mode flags are set
        // before this runs.
        m_OutBtnObj.SetActive(m_IsDebugMode || m_IsReplayMode);
        m_TitleObj.SetActive(false);
        m_TitleBackBGSpriteObj.SetActive(false);        
        m_CharacterProfileSpriteObj.SetActive(false);
        m_LogCloseBtnObj.SetActive(false);
        m_ToggleBtnObj.SetActive(false);
        m_LogParentObj.SetActive(false);
        m_LogItemSrcObj.SetActive(false);
        m_MapSphereSpriteSrcObj.SetActive(false);
        // Captures the dialogue box's resting position from the prefab before any slide moves it.
        m_ContentDefaultPos = m_ContentsParentObj.transform.localPosition;
        m_CharacterSrcObj.SetActive(false);
    }

    /// <summary>
    /// Registers click handlers by method name, so renaming any On...Click method breaks its button
    /// without a compile error. The full-screen FG sprite is visible only during typing and
    /// clicking it finishes the text. Replay mode swaps in the replay next and skip handlers, which
    /// never call the server.
    /// </summary>
    private void InitScripts()
    {
        // add event listener
        GL.Inst.InstallButtonMsg(m_FGSpriteObj, gameObject, "OnFGSpriteClick");
        GL.Inst.InstallButtonMsg(m_OutBtnObj, gameObject, "OnOutBtnClick");
        GL.Inst.InstallButtonMsg(m_SkipBtnObj, gameObject, (m_IsReplayMode == true) ? "OnSkipBtnClickForReplay" : "OnSkipBtnClick");
        GL.Inst.InstallButtonMsg(m_LogBtnObj, gameObject, "OnLogBtnClick");
        GL.Inst.InstallButtonMsg(m_LogCloseBtnObj, gameObject, "OnLogCloseBtnClick");
        // The dialogue background itself acts as the next button.
        GL.Inst.InstallButtonMsg(m_ContentBGSpriteObj, gameObject, (m_IsReplayMode == true) ? "OnNextBtnClickForReplay" : "OnNextBtnClick");

        // The input component is added at runtime and given a back reference so it can report the
        // entered text; its parent stays hidden until ShowInputUI.
        m_InputUI = m_InputUIParentObj.AddComponent<VNInputUI>();
        m_InputUI.m_VisualNovelUI = this;
        m_InputUIParentObj.SetActive(false);
    }

    /// <summary>
    /// Fits backgrounds and widths to the current screen. Widths that depend on m_InputUIBGSprite
    /// are read only after it has been stretched to the screen width.
    /// </summary>
    private void DoStretch()
    {
        // stretch UIAnchor
        GL.Inst.StretchToFill(m_VisualNovelCamera, m_FGSprite, 4f);
        GL.Inst.StretchToFill(m_VisualNovelCamera, m_BranchBGSprite, 4f);
        GL.Inst.StretchToFill(m_VisualNovelCamera, m_InputUIBGSprite, 4f);
        GL.Inst.StretchUIWidget(m_InputUIBGSprite, GL.Inst.UICameraScreenSize.x);
        GL.Inst.StretchToFill(m_VisualNovelCamera, m_LogBSprite, 4f);
        GL.Inst.StretchUIWidget(m_InputUIContentsBGSprite, m_InputUIBGSprite.width);
        GL.Inst.StretchToFill(m_VisualNovelCamera, m_TitleBackBGSprite);

        // stretch ui size
        GL.Inst.StretchUIWidget(m_ContentBGSprite, GL.Inst.UICameraScreenSize.x - TEXT_BOTTOM_GAP);
        // Dialogue and branch labels are made 100 units narrower than the input background.
        float boardWidth = m_InputUIBGSprite.width - 100f;
        GL.Inst.StretchUIWidget(m_Content01Label, boardWidth);
        GL.Inst.StretchUIWidget(m_Content02Label, boardWidth);
        GL.Inst.StretchUIWidget(m_Content03Label, boardWidth);
        GL.Inst.StretchUIWidget(m_DummyLabel, boardWidth);
        GL.Inst.StretchUIWidget(m_BranchContent01Label, boardWidth);
        GL.Inst.StretchUIWidget(m_BranchContent02Label, boardWidth);
        GL.Inst.StretchUIWidget(m_BranchContent03Label, boardWidth);
        GL.Inst.StretchUIWidget(m_ContentBGSprite, GL.Inst.UICameraScreenSize.x);

        // NGUI's baseClipRegion holds center x, center y, width and height. On a 1280-wide screen
        // the clip is 1180 wide centered at 590, the log parent sits at 640 and the panel at -590,
        // so the visible log spans 50 to 1230 relative to the top-left anchor.
        float panX = GL.Inst.UICameraScreenSize.x;
        Vector4 baseClipRegion = m_LogPanel.baseClipRegion;
        baseClipRegion.z = panX - 100f;
        baseClipRegion.x = (panX - 100f) * 0.5f;
        m_LogPanel.baseClipRegion = baseClipRegion;
        
        baseClipRegion = m_LogParentObj.transform.localPosition;
        baseClipRegion.x = panX * 0.5f;
        m_LogParentObj.transform.localPosition = baseClipRegion;

        baseClipRegion = m_LogPanelObj.transform.localPosition;
        baseClipRegion.x = -1f * ((panX - 100f) / 2f);
        m_LogPanelObj.transform.localPosition = baseClipRegion;

        // 인풋 UI 넓이 가변적일 때 중앙정렬
        float gap = (m_InputUIBGSprite.width - 960f) / 2f;

        // gap is half of how far the input background exceeds 960; a 1280-wide background gives
        // 160, so both label offsets move 160 left and the next button 160 right to stay aligned
        // with its edges.
        Vector2 newOffset = m_ContentLabelOffsetObj.transform.localPosition;
        newOffset.x -= gap;
        m_ContentLabelOffsetObj.transform.localPosition = newOffset;

        newOffset = m_BranchContentsLabelOffsetObj.transform.localPosition;
        newOffset.x -= gap;
        m_BranchContentsLabelOffsetObj.transform.localPosition = newOffset;

        newOffset = m_ContentNextBtnObj.transform.localPosition;
        newOffset.x += gap;
        m_ContentNextBtnObj.transform.localPosition = newOffset;
    }

    /// <summary>
    /// Pins the speaker name title's x to the left screen edge.
    /// </summary>
    private void SetUI()
    {
        Vector3 localPos = Vector3.zero;

        // 타이틀 인물 텍스트 좌측 정렬
        localPos = m_ContentNameTitleObj.transform.localPosition;
        localPos.x = GL.Inst.UICameraScreenSize.x * -0.5f;
        m_ContentNameTitleObj.transform.localPosition = localPos;
    }
    #endregion

    #region System function
    /// <summary>
    /// Serializer에서 bind될 첫번째 씬의 ID를 가져온다.
    /// </summary>
    /// <returns>현재 VN의 첫번째 씬id</returns>
    private int GetStartSceneID()
    {
        // Resumes a story already in progress: outside debug and replay, while a saved log exists
        // for the upcoming event scene, it follows the branch recorded there to that branch's next
        // scene and repeats from that scene's event scene. Returns -1 whenever a scene or its
        // event scene cannot be found, including partway through the walk.
        VNSceneData startSceneData = m_VisualNovelData.StartSceneData;
        VNSceneData nextSceneData = m_VisualNovelData.GetNextEventScene(startSceneData);

        // error check
        if (startSceneData == null || nextSceneData == null)
        {
            return -1;
        }

        VisualNovelLogData startVisualNovelLogData = null;
        VNSceneBranchData selectedBranchData = null;

        if (m_IsDebugMode == false && m_IsReplayMode == false)
        {
            while (m_VisualNovelDataMgr.HasCurrVisualNovelLogData(nextSceneData.ID) == true)
            {
                startVisualNovelLogData = m_VisualNovelDataMgr.GetCurrVisualNovelLogData(nextSceneData.ID);
                selectedBranchData = nextSceneData.GetBranchData(startVisualNovelLogData.BranchNodeID);

                startSceneData = m_VisualNovelData.GetSceneData(selectedBranchData.NextSceneID);
                nextSceneData = m_VisualNovelData.GetNextEventScene(startSceneData);

                // error check
                if (startSceneData == null || nextSceneData == null)
                {
                    return -1;
                }
            }
        }

        return startSceneData.ID;
    }

    /// <summary>
    /// Single entry for showing any scene. It cancels a pending auto-advance, resolves the scene
    /// and its next event scene, clears clones left by the previous scene, logs this scene and
    /// builds it. If either scene cannot be resolved the UI is deactivated and the error alert's
    /// callback finishes the story.
    /// </summary>
    private void LaunchNextScene(int sceneID)
    {
        StopCoroutine();
        m_SceneData = m_VisualNovelData.GetSceneData(sceneID);
        m_NextEventSceneData = m_VisualNovelData.GetNextEventScene(m_SceneData);

        // error check
        if (m_SceneData == null || m_NextEventSceneData == null)
        {
            gameObject.SetActive(false);
            ShowDataErrorAlert();
            return;
        }

        GL.Inst.DebugLog(string.Format("VisualNovelUI::LaunchNextScene({0}, NEScene:{1}, NEType:{2})", m_SceneData.ID, m_NextEventSceneData.ID, m_NextEventSceneData.SceneMode.ToString()));

        // clear previous ui
        m_BranchNodeSrcObj.SetActive(false);
        m_EffectSrcObj.SetActive(false);
        m_EffectSpriteSrcObj.SetActive(false);
        GL.Inst.DestroyChildren(m_BranchNodeParentObj.transform);
        GL.Inst.DestroyChildren(m_EffectsParentObj.transform);
        GL.Inst.DestroyChildren(m_MapBGTextureObj.transform);
        GL.Inst.DestroyChildren(m_CharactersParentObj.transform);

        // m_CurrentDepth is the next free NGUI depth; each background, marker, effect and
        // character layer takes its value and advances it, so restarting at 0 stacks this scene's
        // layers from the bottom.
        m_CurrentDepth = 0;
        m_IsCharacter = false;

        // 로그 저장
        RecordSceneLog(false);

        // set scene data
        SetSceneData();

        // Music changes only when the new scene names a different track.
        PlayBGSound();
    }

    /// <summary>
    /// Waits a fixed time before launching, after cancelling a tracked auto-advance.
    /// </summary>
    private IEnumerator DelayLaunchNextScene(float delayTime, int sceneID)
    {
        StopCoroutine();
        yield return new WaitForSeconds(delayTime);
        GL.Inst.HideLoadingPopup();
        LaunchNextScene(sceneID);
    }

    // UI
    private void SetSceneData()
    {
        // Chooses the scene's path from its Title and MapBGSprite. Title and map scenes hide the
        // dialogue box and let their tween callbacks (HideTitleUI or EndMapBGMove) slide it back
        // in, which ends in SetVNUIData; plain scenes call SetVNUIData directly.
        m_BranchesParentObj.SetActive(false);
        m_ToggleBtnObj.SetActive(false);
        m_EffectsParentObj.SetActive(false);
        m_CharactersParentObj.SetActive(false);
        m_ContentNameTitleObj.SetActive(false);

        // isActive
        bool hasTitleData = !string.IsNullOrEmpty(m_SceneData.Title);
        bool hasMapData = !string.IsNullOrEmpty(m_SceneData.MapBGSprite);

        // 대사 적용
        if (hasTitleData && hasMapData)
        {
            // title UI (첫시작 onSceneMove, 마지막 onFinished)
            SetSubUI(false);
            // With both a title and a map, the map is set up without its end callback; the title
            // chain's HideTitleUI is what resumes the scene.
            SetFitContentUI();
            ShowContentsUI(false, false);
            SetTitleUI(false);
            SetMapBGTexture(false);
        }
        else if (hasTitleData == false && hasMapData == true)
        {
            // map UI
            SetSubUI(false);
            SetFitContentUI();
            ShowContentsUI(false, false);
            // Map only: EndMapBGMove runs when the longer of the map tweens finishes.
            SetMapBGTexture(true);
        }
        else if (hasTitleData == true && hasMapData == false)
        {
            // title UI
            SetSubUI(false);
            SetFitContentUI();
            ShowContentsUI(false, false);
            // Title only: the back background is shown behind the title.
            SetTitleUI(true);
        }
        else
        {
            // background, content
            ++m_CurrentDepth;
            // Plain scene: depth 0 is skipped, and markers and MAP effects are added over whatever
            // background is already showing.
            SetMapSphereUI();

            SetEffects(m_SceneData.GetEffectDataList(GLEnum.VNSceneEffectType.MAP));

            SetCharacter();
            SetVNUIData();
        }
    }

    /// <summary>
    /// 배경 UI설정
    /// </summary>
    private void SetVNUIData()
    {
        // Reached both directly and from ShowVNContent after the slide-in; clearing
        // m_ShowingContents here re-enables next and skip. Layers are added bottom to top:
        // background, BG effects, characters with FG effects, particles, then the dialogue text.
        m_ShowingContents = false;
        
        // background
        if (string.IsNullOrEmpty(m_SceneData.BGSprite) == false)
        {
            m_MapBGTextureObj.SetActive(false);
            SetBGTexture();
        }
        else
        {
            // Without a BG sprite the map stays visible when no BG texture is showing or when this
            // scene names a map.
            m_MapBGTextureObj.SetActive((m_BGTextureObj.activeSelf == false) || (string.IsNullOrEmpty(m_SceneData.MapBGSprite) == false));
        }

        // effects
        SetEffects(m_SceneData.GetEffectDataList(GLEnum.VNSceneEffectType.BG));
        SetUICharacter();
        SetParticleEffect(m_SceneData.GetEffectDataList(GLEnum.VNSceneEffectType.Particle));

        // content
        SetFitContentUI();
        // Captured after SetFitContentUI so text effects return to the box's final position.
        m_ContentFixPos = m_ContentsParentObj.transform.localPosition;
        StartTypeAnim();

        // 배경 효과
        ShowBGEffect();

        // 보상 이펙트는 텍스트 대기 후 연출
        CallRewardEffect();
    }

    /// <summary>
    /// 텍스트를 Fit 시킨다.
    /// </summary>
    private void SetFitContentUI()
    {
        // BBCODE 변환
        m_SceneData.Content1 = StringBBCodeChange(m_SceneData.Content1);
        // The markup is written back into the scene data, so a scene fitted twice passes through
        // StringBBCodeChange again; its Contains checks keep the text from being wrapped twice.
        // Content1 to Content3 must be non-null, since Length is read on them.
        m_SceneData.Content2 = StringBBCodeChange(m_SceneData.Content2);
        m_SceneData.Content3 = StringBBCodeChange(m_SceneData.Content3);

        // Visible labels start empty and are filled by the typing animation; the branch labels get
        // the full text at once.
        m_Content01Label.text = string.Empty;
        m_Content02Label.text = string.Empty;
        m_Content03Label.text = string.Empty;
        m_BranchContent01Label.text = m_SceneData.Content1;
        m_BranchContent02Label.text = m_SceneData.Content2;
        m_BranchContent03Label.text = m_SceneData.Content3;

        // The branch list slides in from just below the last non-empty branch label: that label's
        // y minus its height. Example: with Content3 empty and the second label at y -80 and 50
        // high, the tween starts at y -130.
        if (m_BranchTween != null)
        {
            float posY = 0f;

            if (string.IsNullOrEmpty(m_SceneData.Content3) == false)
            {
                posY = m_BranchContent03LabelObj.transform.localPosition.y - m_BranchContent03Label.height;
            }
            else if (string.IsNullOrEmpty(m_SceneData.Content2) == false)
            {
                posY = m_BranchContent02LabelObj.transform.localPosition.y - m_BranchContent02Label.height;
            }
            else
            {
                posY = m_BranchContent01LabelObj.transform.localPosition.y - m_BranchContent01Label.height;
            }


            m_BranchTween.from = new Vector2(0f, posY);
        }

        // Auto-advancing scenes hide the next button.
        m_ContentNextBtnObj.SetActive(m_SceneData.IsAutoNext == false);

        ChangeTextUI();
    }

    /// <summary>
    /// Shows one node per branch, each a clone of the hidden template carrying a VNBranchNodeUI.
    /// Clones are configured while inactive, so the component's Awake, which Unity defers until
    /// activation, sees its data. In replay every node receives the saved log for this scene.
    /// </summary>
    private void SetBranchData()
    {
        m_ActiveInput = VNInputType.Branch;
        m_BranchesParentObj.SetActive(true);
        m_ToggleBtnObj.SetActive(true);
        m_BranchNodeSrcObj.SetActive(false);

        List<VNSceneBranchData> branchDataList = m_SceneData.GetBranchDataList();
        GameObject item = null;
        VNBranchNodeUI itemUI = null;
        VisualNovelLogData logData = null;

        if (m_IsReplayMode == true)
        {
            logData = m_VisualNovelDataMgr.GetCurrVisualNovelLogData(m_SceneData.ID);
        }
        
        foreach (VNSceneBranchData element in branchDataList)
        {
            item = Instantiate(m_BranchNodeSrcObj) as GameObject;
            item.transform.parent = m_BranchNodeSrcObj.transform.parent;
            item.transform.localPosition = m_BranchNodeSrcObj.transform.localPosition;
            item.transform.localScale = m_BranchNodeSrcObj.transform.localScale;
            item.SetActive(false);

            // set script
            itemUI = item.AddComponent<VNBranchNodeUI>();
            itemUI.m_VisualNovelUI = this;
            itemUI.m_BranchData = element;
            itemUI.m_BGWidth = m_BranchBGSprite.width;
            itemUI.m_LogData = logData;

            item.SetActive(true);
        }
    }

    private void SetBGTexture()
    {
        SetBGTexture(m_SceneData);
    }

    /// <summary>
    /// Puts the texture's pivot m_ContentBGSprite.height - 27 above the bottom screen edge, then
    /// sets its width after MakePixelPerfect, which sizes it to the texture's own pixels. It takes
    /// one depth slot.
    /// </summary>
    private void SetBGTexture(VNSceneData sceneData)
    {
        m_BGTexture.mainTexture = GL.Inst.LoadResMgrVNBGTexture(sceneData.BGSprite);
        m_BGTexture.depth = m_CurrentDepth;
        m_BGTextureObj.transform.localPosition = new Vector3(0f, (GL.Inst.UICameraScreenSize.y / 2f) * -1f + m_ContentBGSprite.height - 27f, 0f);
        m_BGTexture.MakePixelPerfect();

        // stretch ui size
        m_BGTexture.width = (int)GL.Inst.UICameraScreenSize.x;

        // set active
        m_MapBGTextureObj.SetActive(false);
        m_BGTextureObj.SetActive(true);

        // 배경>대사
        m_BGTexture.depth = m_CurrentDepth;

        ++m_CurrentDepth;
    }

    /// <summary>
    /// Map path used by SetSceneData; motion is never skipped here.
    /// </summary>
    private void SetMapBGTexture(bool isEventEndCall)
    {
        SetMapBGTexture(m_SceneData, false, isEventEndCall);
    }

    /// <summary>
    /// Shows the map texture and, when timings are set, tweens its position and scale from start to
    /// end values. skipMovEffect places it at the end state at once, as the skip path needs, and
    /// isEventEndCall arranges for EndMapBGMove to resume the scene when the motion ends.
    /// </summary>
    private void SetMapBGTexture(VNSceneData sceneData, bool skipMovEffect, bool isEventEndCall)
    {
        switch (sceneData.MapBundleType)
        {
            // VNMap textures keep their pixel size; intro images are also stretched to the camera.
            case GLEnum.VNMapResType.VNMap:
                m_MapBGTexture.mainTexture = GL.Inst.LoadResMgrVNMapTexture(sceneData.MapBGSprite);
                m_MapBGTexture.MakePixelPerfect();
                break;

            case GLEnum.VNMapResType.IntroImage:
                m_MapBGTexture.mainTexture = GL.Inst.LoadStartIntroBGTexture(sceneData.MapBGSprite);
                m_MapBGTexture.MakePixelPerfect();
                GL.Inst.StretchToFitRenderCam(m_VisualNovelCamera, m_MapBGTexture);
                break;
        }

        // The map takes one depth slot; markers and MAP effects added next land above it.
        m_MapBGTexture.depth = m_CurrentDepth;
        ++m_CurrentDepth;

        // set sphere ui
        SetMapSphereUI();

        // set map sub effect
        SetEffects(sceneData.GetEffectDataList(GLEnum.VNSceneEffectType.MAP));

        // set active
        m_MapBGTextureObj.SetActive(true);
        m_BGTextureObj.SetActive(false);

        // local transform
        if (sceneData.MapMoveTime <= 0 && sceneData.MapScaleTime <= 0)
        {
            m_MapBGTextureObj.transform.localPosition = new Vector2(sceneData.MapEndPosX * sceneData.MapEndScale, sceneData.MapEndPosY * sceneData.MapEndScale);
            m_MapBGTextureObj.transform.localScale = new Vector2(sceneData.MapEndScale, sceneData.MapEndScale);
            
            if (isEventEndCall == true)
            {                
                EndMapBGMove();   
            }
        }
        else
        {
            // previous position tween remove
            TweenPosition tweenPosition = m_MapBGTextureObj.GetComponent<TweenPosition>();

            if (tweenPosition != null)
            {
                Destroy(tweenPosition);
                tweenPosition = null;
            }

            // Positions are clamped so the screen never shows past the map's edge. On each axis
            // the limit is half of how much the scaled map exceeds the screen, or the full screen
            // size when it does not exceed it. Example: a 2000-wide map at start scale 1 on a
            // 1280-wide screen allows 360, and a MapStartPosX of 500 becomes -360, since positive
            // data positions turn into negative offsets.
            if (skipMovEffect == false && sceneData.MapMoveTime > 0)
            {
                float mapPosx       = sceneData.MapEndPosX;
                float screenWidth   = GL.Inst.UICameraScreenSize.x;
                float startWidth    = m_MapBGTexture.localSize.x * sceneData.MapStartScale;
                float endWidth      = m_MapBGTexture.localSize.x * sceneData.MapEndScale;

                float screenHeight  = GL.Inst.UICameraScreenSize.y;
                float startHeight   = m_MapBGTexture.localSize.y * sceneData.MapStartScale;
                float endHeight     = m_MapBGTexture.localSize.y * sceneData.MapEndScale;

                float sPosxAbsMax   = screenWidth;
                float sPosyAbsMax   = screenHeight;

                float ePosxAbsMax   = screenWidth;
                float ePosyAbsMax   = screenHeight;
                
                // 축소했을 때 이미지 비율이 화면비율보다 작음 -> 이미지의 중심점 위치를 절반 뺀 값이 가시화 최대폭
                if (screenWidth < startWidth) sPosxAbsMax = Mathf.Abs((startWidth - screenWidth) / 2.0f);
                if (screenHeight < startHeight) sPosyAbsMax = Mathf.Abs((startHeight - screenHeight) / 2.0f);

                // 확대했을 때 이미지 비율이 화면비율보다 작음 -> 이미지의 중심점 위치를 절반 뺀 값이 가시화 최대폭
                if (screenWidth < endWidth) ePosxAbsMax = Mathf.Abs((endWidth - screenWidth) / 2.0f);
                if (screenHeight < endHeight) ePosyAbsMax = Mathf.Abs((endHeight - screenHeight) / 2.0f);

                // 스타트포지션의 절대값과 최대폭중 더 작은값이 연출 시작 지점(상황에 따라 음수/양수를 정하여 어떤 방향인지 알 수 있음)
                float sPosx = Mathf.Min(Mathf.Abs(sceneData.MapStartPosX * sceneData.MapStartScale), sPosxAbsMax) * (sceneData.MapStartPosX >= 0 ? -1 : 1);
                float sPosy = Mathf.Min(Mathf.Abs(sceneData.MapStartPosY * sceneData.MapStartScale), sPosyAbsMax) * (sceneData.MapStartPosY >= 0 ? -1 : 1);

                // 종료고지점
                float ePosx = Mathf.Min(Mathf.Abs(sceneData.MapEndPosX * sceneData.MapEndScale), ePosxAbsMax) * (sceneData.MapEndPosX >= 0 ? -1 : 1);
                float ePosy = Mathf.Min(Mathf.Abs(sceneData.MapEndPosY * sceneData.MapEndScale), ePosyAbsMax) * (sceneData.MapEndPosY >= 0 ? -1 : 1);
                
                tweenPosition = m_MapBGTextureObj.AddComponent<TweenPosition>();
                tweenPosition.from = new Vector2(sPosx, sPosy);                
                tweenPosition.to = new Vector2(ePosx, ePosy);
                tweenPosition.duration = sceneData.MapMoveTime;
                tweenPosition.method = UITweener.Method.EaseOut;
                tweenPosition.useFixedUpdate = true;                
            }
            else
            {
                m_MapBGTextureObj.transform.localPosition = new Vector2(sceneData.MapEndPosX, sceneData.MapEndPosY);
            }



            // scale
            TweenScale tweenScale = m_MapBGTextureObj.GetComponent<TweenScale>();

            if (tweenScale != null)
            {
                Destroy(tweenScale);
                tweenScale = null;
            }

            // Scale tweens run from MapStartScale to MapEndScale; otherwise the end scale is
            // applied at once.
            if (skipMovEffect == false && sceneData.MapScaleTime > 0)
            {
                tweenScale = m_MapBGTextureObj.AddComponent<TweenScale>();
                tweenScale.from = new Vector2(sceneData.MapStartScale, sceneData.MapStartScale);
                tweenScale.to = new Vector2(sceneData.MapEndScale, sceneData.MapEndScale);
                tweenScale.duration = sceneData.MapScaleTime;
                tweenScale.method = UITweener.Method.EaseOut;
                tweenScale.useFixedUpdate = true;
            }
            else
            {
                m_MapBGTextureObj.transform.localScale = new Vector2(sceneData.MapEndScale, sceneData.MapEndScale);
            }

            // The end callback goes on whichever tween runs longer: the position tween when its
            // time is at least the scale time, else the scale tween, else it runs at once. NGUI
            // calls it by name, so renaming EndMapBGMove breaks the map sequence.
            if (isEventEndCall == true)
            {
                if (tweenPosition != null && sceneData.MapMoveTime >= sceneData.MapScaleTime)
                {
                    tweenPosition.eventReceiver = this.gameObject;
                    tweenPosition.callWhenFinished = "EndMapBGMove";
                }
                else if (tweenScale != null)
                {
                    tweenScale.eventReceiver = this.gameObject;
                    tweenScale.callWhenFinished = "EndMapBGMove";
                }
                else
                {
                    EndMapBGMove();
                }                
            }           
        }
    }

    /// <summary>
    /// 맵연출 종료 호출함수
    /// </summary>
    private void EndMapBGMove()
    {
        // Resumes a map scene: buttons and dialogue box return, the portrait is prepared, and the
        // box slides in, ending in SetVNUIData.
        SetSubUI(true);
        SetCharacter();
        ShowContentsUI(true, true);
    }

    /// <summary>
    /// 타이틀 UI 설정
    /// </summary>
    private void SetTitleUI(bool showBG)
    {
        // Starts the title sequence: the BG fades in over 1 second while the calendar fades in
        // over 0.6 seconds after a 0.8 second delay, so EndShowTitle fires at 1.4 seconds.
        // Leftover tweens are destroyed and alphas reset first so each run starts hidden.
        m_TitleBackBGSpriteObj.SetActive(showBG);
        m_TitleObj.SetActive(false);
        m_TitleBGSprite.alpha = 0f;
        m_TitleCalWidget.alpha = 0f;
        m_TitleWidget.alpha = 1f;
        m_TitleBackBGSprite.alpha = showBG == true ? 1 : 0;

        UITweener[] childenTweens = m_TitleObj.GetComponentsInChildren<UITweener>();
        foreach (UITweener element in childenTweens)
        {
            Destroy(element);
        }

        // text setting
        char[] charArray = { '\n' };
        // The title is split on newlines: the first line is the year number and a second line, if
        // present, the month number.
        string txtSrc = DM.Inst.UserInfoData.GetVNReplacedString(m_SceneData.Title);
        string[] txtArray = txtSrc.Split(charArray);

        if (txtArray.Length == 0)
        {
            EndShowTitle();
            return;
        }

        // A one-line title shows only the year, moved 50 units right, and hides the month.
        bool isYearOnly = txtArray.Length == 1;

        // 위치 조정
        Vector3 titleLocalPos = m_TitleYearObj.transform.localPosition;
        titleLocalPos.x = isYearOnly == true ? 50 : 0;
        m_TitleYearObj.transform.localPosition = titleLocalPos;

        if (txtArray.Length > 0)
        {
            m_TitleYearNum.text = txtArray[0];
            m_TitleYear.text = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.VNYear);
        }
        else
        {
            m_TitleYearNum.text = string.Empty;
            m_TitleYear.text = string.Empty;
        }
        
        m_TitleMonthObj.SetActive(isYearOnly == false);

        if (isYearOnly == false)
        {
            if (txtArray.Length > 1)
            {
                m_TitleMonthNum.text = txtArray[1];
                m_TitleMonth.text = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.VNMonth);
            }
            else
            {
                m_TitleMonthNum.text = string.Empty;
                m_TitleMonth.text = string.Empty;
            }
            
        }

        TweenAlpha tweenAlpha1 = m_TitleBGSpriteObj.AddComponent<TweenAlpha>();
        tweenAlpha1.from = 0f;
        tweenAlpha1.to = 1f;
        tweenAlpha1.duration = 1f;
        tweenAlpha1.method = UITweener.Method.EaseIn;
        tweenAlpha1.useFixedUpdate = true;

        TweenAlpha tweenAlpha2 = m_TitleCalUIObj.AddComponent<TweenAlpha>();
        tweenAlpha2.from = 0;
        tweenAlpha2.to = 1f;
        tweenAlpha2.delay = DURATION_REWARD_EFFECT;
        tweenAlpha2.duration = 0.6f;
        tweenAlpha2.method = UITweener.Method.EaseIn;
        tweenAlpha2.useFixedUpdate = true;
        tweenAlpha2.eventReceiver = this.gameObject;
        tweenAlpha2.callWhenFinished = "EndShowTitle";

        m_TitleObj.SetActive(true);
    }

    /// <summary>
    /// 타이틀 UI가 완전히 활성화되었을 때 실행될 함수
    /// </summary>
    private void EndShowTitle()
    {
        // Holds the title for 3 seconds, then fades both parts out over 0.5 seconds; only the BG
        // fade calls HideTitleUI, at 3.5 seconds.
        UITweener[] childenTweens = m_TitleObj.GetComponentsInChildren<UITweener>();
        foreach (UITweener element in childenTweens)
        {
            Destroy(element);
        }

        TweenAlpha tweenAlpha1 = m_TitleBGSpriteObj.AddComponent<TweenAlpha>();
        tweenAlpha1.from = 1f;
        tweenAlpha1.to = 0f;
        tweenAlpha1.delay = 3f;
        tweenAlpha1.duration = 0.5f;
        tweenAlpha1.method = UITweener.Method.EaseOut;
        tweenAlpha1.useFixedUpdate = true;
        tweenAlpha1.eventReceiver = this.gameObject;
        tweenAlpha1.callWhenFinished = "HideTitleUI";

        TweenAlpha tweenAlpha2 = m_TitleCalUIObj.AddComponent<TweenAlpha>();
        tweenAlpha2.from = 1f;
        tweenAlpha2.to = 0f;
        tweenAlpha2.delay = 3f;
        tweenAlpha2.duration = 0.5f;
        tweenAlpha2.method = UITweener.Method.EaseOut;
        tweenAlpha2.useFixedUpdate = true;
    }

    /// <summary>
    /// 타이틀 UI를 비활성화 시킴
    /// </summary>
    private void HideTitleUI()
    {
        // Ends the title: hides it and the BG texture, then brings back buttons, portrait and the
        // dialogue box slide, which leads to SetVNUIData.
        m_TitleWidget.alpha = 0f;
        m_BGTextureObj.SetActive(false);
        SetSubUI(true);
        SetCharacter();
        ShowContentsUI(true, true);
    }

    /// <summary>
    /// Adds a marker sprite for each map effect whose EffectPosition is a valid row of m_MapPos;
    /// other entries are skipped. All markers share one depth, and the depth advances once
    /// afterwards even when none were added.
    /// </summary>
    private void SetMapSphereUI()
    {
        List<VNSceneMapEffectData> effectList = m_SceneData.GetMapEffectDataList();

        int effectListCount = effectList.Count;
        int mapPosCount = m_MapPos.GetLength(0);
        VNSceneMapEffectData effect = null;
        GameObject item = null;
        UISprite itemSprite = null;
        Vector3 effectLocalPosition = Vector3.zero;

        for (int i = 0; i < effectListCount; ++i)
        {
            effect = effectList[i];

            if (effect.EffectPosition >= 0 && effect.EffectPosition < mapPosCount)
            {
                item = Instantiate(m_MapSphereSpriteSrcObj) as GameObject;
                item.transform.parent = m_MapSphereSpriteSrcObj.transform.parent;
                itemSprite = item.GetComponent<UISprite>();
                itemSprite.spriteName = SNConst.MapSphereSpriteName(effect.EffectPosition);
                itemSprite.depth = m_CurrentDepth;
                itemSprite.color = effect.Color;
                itemSprite.MakePixelPerfect();

                // 로컬 포지션, 이미지 크기에 따라서도 가변적이여야 함
                effectLocalPosition.x = m_MapPos[effect.EffectPosition, 0];
                effectLocalPosition.y = m_MapPos[effect.EffectPosition, 1];
                item.transform.localPosition = effectLocalPosition;

                item.SetActive(true);
            }
        }
        
        ++m_CurrentDepth;
    }

    /// <summary>
    /// Depth bookkeeping matches SetEffects; effects here are always parented to the map texture.
    /// </summary>
    private void SetMapSubEffects(List<VNSceneEffectData> effectList)
    {
        GameObject item = null;
        VNEffectUI itemUI = null;
        int depth = 0;
        int maxOrder = -1;
        
        foreach (VNSceneEffectData element in effectList)
        {
            depth = element.Order + m_CurrentDepth;
            maxOrder = Mathf.Max(maxOrder, element.Order);
            item = Instantiate(m_EffectSrcObj) as GameObject;
            
            item.transform.parent = m_MapBGTextureObj.transform;
            item.transform.localPosition = m_EffectSrcObj.transform.localPosition;
            item.transform.localScale = m_EffectSrcObj.transform.localScale;
            item.SetActive(false);

            // set script
            itemUI = item.AddComponent<VNEffectUI>();
            itemUI.m_VisualNovelUI = this;
            itemUI.m_SceneEffectData = element;
            itemUI.m_Depth = depth;

            item.SetActive(true);
            ++m_CurrentDepth;
        }

        m_CurrentDepth += maxOrder + 1;
    }

    /// <summary>
    /// Clones one VNEffectUI per entry. Each depth is the entry's Order plus the current depth,
    /// which also advances per clone, and afterwards maxOrder + 1 more slots are reserved. Example:
    /// from depth 5 with orders 0 and 2, the effects get depths 5 and 8 and the counter ends at 7 +
    /// 3 = 10. An empty list leaves the depth unchanged.
    /// </summary>
    private void SetEffects(List<VNSceneEffectData> effectList)
    {
        m_EffectsParentObj.SetActive(true);
        m_EffectSrcObj.SetActive(false);
        m_EffectSpriteSrcObj.SetActive(false);

        GameObject item = null;
        VNEffectUI itemUI = null;
        int depth = 0;
        int maxOrder = -1;

        foreach (VNSceneEffectData element in effectList)
        {
            depth = element.Order + m_CurrentDepth;
            maxOrder = Mathf.Max(maxOrder, element.Order);
            item = Instantiate(m_EffectSrcObj) as GameObject;

            // MAP effects are parented to the map texture so they follow its position and scale
            // tweens.
            if (element.EffectType == GLEnum.VNSceneEffectType.MAP)
            {
                item.transform.parent = m_MapBGTextureObj.transform;
            }
            else
            {
                item.transform.parent = m_EffectSrcObj.transform.parent;
            }
            
            item.transform.localPosition = m_EffectSrcObj.transform.localPosition;
            item.transform.localScale = m_EffectSrcObj.transform.localScale;
            // Configured while inactive so the component's deferred Awake sees its data.
            item.SetActive(false);

            // set script
            itemUI = item.AddComponent<VNEffectUI>();
            itemUI.m_VisualNovelUI = this;
            itemUI.m_SceneEffectData = element;
            itemUI.m_Depth = depth;

            item.SetActive(true);
            ++m_CurrentDepth;
        }

        m_CurrentDepth += maxOrder + 1;
    }

    /// <summary>
    /// 캐릭터 정보 데이타 설정(ui 활성화는 아직 X)
    /// </summary>
    private void SetCharacter()
    {
        // Prepares the template portrait that ShowCharacter later clones: earlier clones are
        // removed, the FG frame and atlas are set, and the name shows only when the replaced name
        // is non-empty. Returning before m_IsCharacter is set means no portrait appears this
        // scene, either because there is no HeroSprite or because its atlas could not be loaded.
        RemoveCharacter();

        string spriteName = m_SceneData.HeroSprite;

        // check sprite name
        if (string.IsNullOrEmpty(spriteName) == true)
        {
            m_CharacterProfileSpriteObj.SetActive(false);
            return;
        }

        // fg image
        string fgName = m_SceneData.HeroFGName;
        // A FG name absent from the atlas falls back to the default frame.
        if (string.IsNullOrEmpty(fgName) == false && m_CharacterProfileFGSprite.atlas.GetSprite(fgName) != null)
        {
            m_CharacterProfileFGSprite.spriteName = fgName;
        }
        else
        {
            m_CharacterProfileFGSprite.spriteName = "ProfileFG";
        }

        m_CharacterProfileFGSprite.MakePixelPerfect();

        // profile atlas setting
        m_HeroProfileAtlas = GL.Inst.LoadResMgrHeroProfileAtlas(spriteName);

        if (m_HeroProfileAtlas != null)
        {
            // profile atlas setting
            m_CharacterProfileSprite.atlas = m_HeroProfileAtlas;
            m_CharacterProfileSprite.spriteName = spriteName;
        }
        else
        {
            // 리소스 로드 실패시 예외처리
            m_CharacterProfileSpriteObj.SetActive(false);
            return;
        }

        // texts setting
        string heroName = DM.Inst.UserInfoData.GetVNReplacedString(m_SceneData.HeroName);
        bool isShowName = string.IsNullOrEmpty(heroName) == false;
        m_CharacterNameBGSpriteObj.SetActive(isShowName);
        m_CharacterNameLabelObj.SetActive(isShowName);
        m_CharacterNameLabel.text = heroName ?? string.Empty;

        // 캐릭터 보여줄 준비
        m_IsCharacter = true;
    }

    /// <summary>
    /// 캐릭터 이미지 정보 비활성화
    /// </summary>
    private void RemoveCharacter()
    {
        // Drops the effect texture reference and destroys the portrait clones under the template's
        // parent.
        m_CharacterEffectTextureObj = null;
        GL.Inst.DestroyChildren(m_CharacterProfileSpriteObj.transform.parent);
    }
    
    /// <summary>
    /// Clones the prepared template and animates its entrance over 0.2 seconds. The same hero as
    /// the previous scene with effect type 0 appears without a tween; every other case starts at
    /// alpha 0.
    /// </summary>
    private void ShowCharacter()
    {
        float tweenDuration = 2f / 10f;
        Vector3 tmpPos = m_CharacterBaseSpriteObj.transform.localPosition;      // 목표 위치

        // instantiate
        GameObject itemObj = Instantiate(m_CharacterProfileSpriteObj) as GameObject;
        itemObj.SetActive(false);

        UIWidget itemWidget = itemObj.GetComponent<UIWidget>();
        m_CharacterEffectTextureObj = itemObj.transform.Find("EffectTexture").gameObject;

        // set parent
        itemObj.transform.parent = m_CharacterProfileSpriteObj.transform.parent;
        itemObj.transform.localPosition = m_CharacterProfileSpriteObj.transform.localPosition;

        if (m_PreviousHeroSpriteName == m_SceneData.HeroSprite && m_SceneData.HeroShowEffectType == 0)
        {
            itemObj.SetActive(true);
        }
        else
        {
            itemWidget.alpha = 0f;

            switch(m_SceneData.HeroShowEffectType)
            {
                default:
                // Type 0 and unknown types slide in from 15% of the width to the left and fade in.
                // Vector3 is a value type, so to keeps the base position before tmpPos is shifted.
                case 0:
                    // tween position
                    TweenPosition tweenPos = itemObj.AddComponent<TweenPosition>();
                    tweenPos.to = tmpPos;
                    tmpPos.x -= itemWidget.width * 0.15f; 
                    tweenPos.from = tmpPos;
                    tweenPos.duration = tweenDuration;
                    tweenPos.method = UITweener.Method.EaseOut;
                    tweenPos.useFixedUpdate = true;

                    // tween alpha
                    TweenAlpha tweenAlpha = itemObj.AddComponent<TweenAlpha>();
                    tweenAlpha.from = 0f;
                    tweenAlpha.to = 1f;
                    tweenAlpha.duration = tweenDuration;
                    tweenAlpha.method = UITweener.Method.EaseOut;
                    tweenAlpha.useFixedUpdate = true;
                    break;

                // Type 1: the curve swings the portrait out and back around its base position and
                // ends on it because the last key is 0; the fade takes half the duration.
                case 1:
                    // tween position
                    TweenPosition tweenPos1 = itemObj.AddComponent<TweenPosition>();
                    tweenPos1.from = tmpPos;
                    tmpPos.x += itemWidget.width * 0.15f; 
                    tweenPos1.to = tmpPos;
                    tweenPos1.duration = tweenDuration;
                    tweenPos1.animationCurve = new AnimationCurve(
                        new Keyframe(0, 0), 
                        new Keyframe(0.25f, 1),
                        new Keyframe(0.5f, -0.5f),
                        new Keyframe(0.75f, 0.3f),
                        new Keyframe(1, 0));
                    tweenPos1.useFixedUpdate = true;

                    // tween alpha
                    TweenAlpha tweenAlpha1 = itemObj.AddComponent<TweenAlpha>();
                    tweenAlpha1.from = 0f;
                    tweenAlpha1.to = 1f;
                    tweenAlpha1.duration = tweenDuration * 0.5f;
                    tweenAlpha1.useFixedUpdate = true;
                    break;

                // Type 2: a vertical bounce of up to 15% of the height over 0.4 seconds, whose
                // last key is 0 at 0.9, leaving the portrait at its base.
                case 2:
                    // tween position
                    TweenPosition tweenPos2 = itemObj.AddComponent<TweenPosition>();
                    tweenPos2.from = tmpPos;

                    tmpPos.y += itemWidget.height * 0.15f;                     
                    tweenPos2.to = tmpPos;
                    tweenPos2.duration = tweenDuration * 2;
                    tweenPos2.animationCurve = new AnimationCurve(
                        new Keyframe(0, 0),
                        new Keyframe(0.2f, 1),
                        new Keyframe(0.4f, 0),
                        new Keyframe(0.55f, 0.7f),
                        new Keyframe(0.7f, 0),
                        new Keyframe(0.8f, 0.5f),
                        new Keyframe(0.9f, 0));
                    tweenPos2.useFixedUpdate = true;

                    // tween alpha
                    TweenAlpha tweenAlpha2 = itemObj.AddComponent<TweenAlpha>();
                    tweenAlpha2.from = 0f;
                    tweenAlpha2.to = 1f;
                    tweenAlpha2.duration = tweenDuration * 0.5f;
                    tweenAlpha2.useFixedUpdate = true;
                    break;
            }
        }
        
        itemObj.SetActive(true);

        // 이전 이미지 이름 감지
        m_PreviousHeroSpriteName = m_SceneData.HeroSprite;

        // set inner effect
        SetCharacterEffect();
    }

    /**
     * 입절 캐릭터 이펙트 이미지
     */
    private void SetCharacterEffect()
    {
        // Fills the clone's EffectTexture child with the scene's effect image at its native size
        // and the given local position; nothing happens when the name is empty or the texture or
        // widget cannot be found.
        string effectName = m_SceneData.HeroEffectName;

        if (string.IsNullOrEmpty(effectName) == false && m_CharacterEffectTextureObj != null)
        {
            Texture effectImage = GL.Inst.LoadResMgrVNEffectTexture(effectName);
            UITexture effectTexture = m_CharacterEffectTextureObj.GetComponent<UITexture>();

            if (effectTexture && effectImage)
            {
                // 로컬 포지션
                Vector3 tempEffectPosition = Vector3.zero;
                tempEffectPosition.x = m_SceneData.HeroEffectPosX;
                tempEffectPosition.y = m_SceneData.HeroEffectPosY;                
                m_CharacterEffectTextureObj.transform.localPosition = tempEffectPosition;
                
                effectTexture.mainTexture = effectImage;
                effectTexture.width = effectImage.width;
                effectTexture.height = effectImage.height;

                m_CharacterEffectTextureObj.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Places the scene's characters, then FG effects above them, then the speaker title. Each
    /// character takes three depth slots, so depth is Order * 3 plus the current depth and the
    /// counter then grows by (maxOrder + 1) * 3. Example: from depth 10 with orders 0 and 1, the
    /// characters get 10 and 13 and the counter ends at 16.
    /// </summary>
    private void SetUICharacter()
    {
        m_CharactersParentObj.SetActive(true);
        m_CharacterSrcObj.SetActive(false);

        List<VNSceneCharData> charList = m_SceneData.GetCharacterDataList();
        GameObject item = null;
        VNCharacterUI itemUI = null;
        int depth = 0;
        int maxOrder = -1;
        
        foreach (VNSceneCharData element in charList)
        {
            depth = element.Order * 3 + m_CurrentDepth; // 캐릭터는 3겹짜리 뎁스를 사용하기 때문에 x3으로 계산
            maxOrder = Mathf.Max(maxOrder, element.Order);
            item = Instantiate(m_CharacterSrcObj) as GameObject;
            item.transform.parent = m_CharacterSrcObj.transform.parent;
            item.transform.localPosition = m_CharacterSrcObj.transform.localPosition;
            item.transform.localScale = m_CharacterSrcObj.transform.localScale;
            item.SetActive(false);

            // set script
            itemUI = item.AddComponent<VNCharacterUI>();
            itemUI.m_VisualNovelUI = this;
            itemUI.m_SceneCharacterData = element;
            itemUI.m_CharacterCodeData = m_VisualNovelDataMgr.GetCharacterData(element.CharacterID);
            itemUI.m_Depth = depth;

            item.SetActive(true);
        }

        m_CurrentDepth += (maxOrder + 1) * 3;
        SetEffects(m_SceneData.GetEffectDataList(GLEnum.VNSceneEffectType.FG));

        VNSceneCharData narrator = m_SceneData.Narrator;

        // No narrator hides the name title; otherwise it shows the narrator character's replaced
        // name.
        if (narrator == null)
        {
            m_ContentNameTitleObj.SetActive(false);
        }
        else
        {
            m_ContentNameTitleLabel.text = DM.Inst.UserInfoData.GetVNReplacedString(m_VisualNovelDataMgr.GetCharacterData(narrator.CharacterID).Name);
            m_ContentNameTitleObj.SetActive(true);
        }
    }

    /// <summary>
    /// Loads each particle prefab from Resources by EffectSprite and places it at EffectPosX/Y
    /// under the effects parent; the counter advances one per particle.
    /// </summary>
    private void SetParticleEffect(List<VNSceneEffectData> _effectList)
    {
        m_EffectsParentObj.SetActive(true);
        GameObject item = null;
        int depth = 0;
        int maxOrder = -1;

        foreach (VNSceneEffectData element in _effectList)
        {
            depth = element.Order + m_CurrentDepth;
            maxOrder = Mathf.Max(maxOrder, element.Order);
            item = Instantiate(Resources.Load<GameObject>(string.Format("VisualNovelParticle/{0}", element.EffectSprite))) as GameObject;
            item.transform.parent = m_EffectsParentObj.transform;
            item.transform.localPosition = m_EffectsParentObj.transform.localPosition;
            item.transform.localScale = m_EffectsParentObj.transform.localScale;
            item.transform.localPosition = new Vector3(element.EffectPosX, element.EffectPosY, 0f);

            ParticleSystem particle = item.GetComponent<ParticleSystem>();
            // startDelay runs in particle time, which moves at playbackSpeed, so multiplying keeps
            // the real delay at EffectDelay: a delay of 1 at speed 2 becomes 2, which takes 1
            // second.
            particle.startDelay = element.EffectDelay * particle.playbackSpeed;
            particle.Play();

            ++m_CurrentDepth;
        }
    }

    /// <summary>
    /// Music keeps playing across scenes that name no track or the same track; a different name
    /// stops the old loop before starting the new one.
    /// </summary>
    private void PlayBGSound()
    {
        if (string.IsNullOrEmpty(m_SceneData.BGSound) == true)
        {
            return;
        }

        if (string.IsNullOrEmpty(m_CurrentBGSound) || m_CurrentBGSound.Equals(m_SceneData.BGSound) == false)
        {
            if (string.IsNullOrEmpty(m_CurrentBGSound) == false)
            {
                GL.Inst.SoundMgr.StopSceneSound(m_CurrentBGSound);
            }

            m_CurrentBGSound = m_SceneData.BGSound;
            GL.Inst.SoundMgr.PlaySceneSound(GLEnum.SoundPlayType.Loop, m_CurrentBGSound);
        }
    }

    /// <summary>
    /// Decides how a scene advances. More than one branch shows the choice list. With one branch, a
    /// scene that is its own next event scene saves its log, which goes to the server outside debug
    /// and replay; any other scene launches the branch's target directly with no request.
    /// </summary>
    private void CheckBranchList()
    {
        if (m_SceneData.BranchCount > 1)
        {
            SetBranchData();
        }
        else
        {
            VNSceneBranchData branchData = m_SceneData.GetFirstBranchData();

            // 에러 방지 코드 - 이벤트 종료화면에서 다음 씬이 없고 로그를 저장해야 되는 상황인 경우
            if (m_SceneData == m_NextEventSceneData)
            {
                SaveSceneLog(branchData);
            }
            else
            {
                LaunchNextScene(branchData.NextSceneID);
            }
        }
    }

    /// <summary>
    /// Lays out the three dialogue labels before any text is typed, measuring each string on the
    /// hidden dummy label because the visible labels are still empty. Example with all three lines
    /// filled and printed heights 60, 30 and 30 at scale 1: the labels go to y -30, -105 and -150.
    /// </summary>
    private void ChangeTextUI()
    {
        Vector3 localPos = Vector3.zero;
        float labelsHeight = 0f;
        float dummyHeight = 0f;
        
        // first text label
        // 대사윗텍스트 
        labelsHeight += TEXT_TOP_GAP;
        localPos.y = -TEXT_TOP_GAP;
        m_Content01LabelObj.transform.localPosition = localPos;
        m_DummyLabel.text = m_SceneData.Content1;
        if (string.IsNullOrEmpty(m_DummyLabel.text) == false)
        {
            dummyHeight = (m_DummyLabel.printedSize.y * m_DummyLabel.transform.localScale.x);
            labelsHeight += dummyHeight;    // sprite font is pixel perfect...
        }

        // second text label
        localPos.y = m_Content01LabelObj.transform.localPosition.y - dummyHeight - TEXT_LINE_GAP;
        m_Content02LabelObj.transform.localPosition = localPos;
        m_DummyLabel.text = m_SceneData.Content2;
        if (string.IsNullOrEmpty(m_DummyLabel.text) == false)
        {
            if ((m_DummyLabel.printedSize.y * m_DummyLabel.transform.localScale.x) > 0)
            {
                labelsHeight += TEXT_LINE_GAP;
                dummyHeight = (m_DummyLabel.printedSize.y * m_DummyLabel.transform.localScale.x);
                labelsHeight += dummyHeight;    // sprite font is pixel perfect...
            }
        }

        // third text label
        localPos.y = m_Content02LabelObj.transform.localPosition.y - dummyHeight - TEXT_LINE_GAP;
        m_Content03LabelObj.transform.localPosition = localPos;
        m_DummyLabel.text = m_SceneData.Content3;
        if (string.IsNullOrEmpty(m_DummyLabel.text) == false)
        {
            if ((m_DummyLabel.printedSize.y * m_DummyLabel.transform.localScale.x) > 0)
            {
                labelsHeight += TEXT_LINE_GAP;
                dummyHeight = (m_DummyLabel.printedSize.y * m_DummyLabel.transform.localScale.x);
                labelsHeight += dummyHeight;    // sprite font is pixel perfect...
            }
        }

        // 대사 아래 텍스트 
        labelsHeight += TEXT_BOTTOM_GAP;

        // bg out size
        float bgHeight = Mathf.Max(labelsHeight, TEXT_MIN_HEIGHT);
        
        // label offset localPosition.y, 
        localPos = m_ContentLabelOffsetObj.transform.localPosition;
        // The label anchor is aligned with the dialogue background's y.
        localPos.y = m_ContentBGSpriteObj.transform.localPosition.y;
        m_ContentLabelOffsetObj.transform.localPosition = localPos;

        // 닉네임 위치 TEXT_TITLE_GAP만큼 떨어진 곳으로 이동
        localPos = m_ContentNameTitleObj.transform.localPosition;
        localPos.y = m_ContentBGSpriteObj.transform.localPosition.y + TEXT_TITLE_GAP;
        m_ContentNameTitleObj.transform.localPosition = localPos;

        // set bg name
        if (string.IsNullOrEmpty(m_SceneData.ContentBGName) == false && m_ContentBGSprite.atlas.GetSprite(m_SceneData.ContentBGName) != null)
        {
            // Scene-specific background names that the atlas lacks fall back to VN_TextBg.
            m_ContentBGSprite.spriteName = m_SceneData.ContentBGName;
        }
        else
        {
            m_ContentBGSprite.spriteName = "VN_TextBg";
        }
    }
    #endregion

    #region Type effect Animator
    /// <summary>
    /// Clears typing state; the RealTimeDeltaCalc is created once and reused.
    /// </summary>
    private void ResetTypeAnimVariables()
    {
        if (m_TypeRealTimeDelta == null)
        {
            m_TypeRealTimeDelta = new RealTimeDeltaCalc();
        }

        m_TypeDurationTime = 0f;
        m_TypeDeltaTime = 0f;
        m_TypeStarted = false;
        m_TypeCharLength = 0;
        m_IsStartTextAnim1 = false;
        m_IsStartTextAnim2 = false;
        m_IsStartTextAnim3 = false;
    }

    /// <summary>
    /// Starts typing at 0.01 seconds per character of the three lines combined, so 150 characters
    /// take 1.5 seconds. The FG sprite is shown so a click can finish early, and the first frame is
    /// drawn at once with progress 0.
    /// </summary>
    private void StartTypeAnim()
    {
        m_TypeRealTimeDelta.StartCalc();
        m_TypeDeltaTime = 0f;
        m_TypeCharLength = m_SceneData.Content1.Length + m_SceneData.Content2.Length + m_SceneData.Content3.Length;
        m_TypeDurationTime = (m_TypeCharLength * DURATION_PER_TYPECHAR);
        m_TypeStarted = true;
        m_FGSpriteObj.SetActive(true);

        GL.Inst.SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.Loop, GLEnum.GlobalSound.EFM_TypingNormal, 0.3f);
        DoTypeAnim(m_TypeDeltaTime);
    }

    /// <summary>
    /// Advances typing time with real or scaled time and clamps it at the duration. When all three
    /// lines are empty the duration is 0, 0/0 gives NaN, the comparison fails, and typing ends on
    /// the first update.
    /// </summary>
    private void UpdateTypeAnim()
    {
        m_TypeDeltaTime += ((m_IgnoreTimeScale == true) ? m_TypeRealTimeDelta.UpdateRealTimeDelta() : Time.deltaTime);

        if (m_TypeDeltaTime >= m_TypeDurationTime)
        {
            m_TypeDeltaTime = m_TypeDurationTime;
        }

        float progress = (m_TypeDeltaTime / m_TypeDurationTime);

        if (progress < 1f)
        {
            DoTypeAnim(progress);
        }
        else
        {
            EndTypeAnim();
        }
    }

    private void DoTypeAnim(float progress)
    {
        int length = m_TypeCharLength;
        int currCharLength = Mathf.CeilToInt(length * progress);
        int fixCharLegnth = 0;

        // first text label
        if (currCharLength < m_SceneData.Content1.Length)
        {
            fixCharLegnth = GetTypeAnimCharLength(m_SceneData.Content1, currCharLength);
            m_Content01Label.text = m_SceneData.Content1.Substring(0, fixCharLegnth);

            if (m_IsStartTextAnim1 == false && m_SceneData.ContentEffect1Type > 0)
            {
                m_IsStartTextAnim1 = true;
                ShowTextEffect(m_SceneData.ContentEffect1Type);
            }
        }
        // second text label
        else if (currCharLength < m_SceneData.Content1.Length + m_SceneData.Content2.Length)
        {
            m_Content01Label.text = m_SceneData.Content1;
            fixCharLegnth = GetTypeAnimCharLength(m_SceneData.Content2, currCharLength - m_SceneData.Content1.Length);
            m_Content02Label.text = m_SceneData.Content2.Substring(0, fixCharLegnth);

            if (m_IsStartTextAnim2 == false && m_SceneData.ContentEffect2Type > 0)
            {
                m_IsStartTextAnim2 = true;
                ShowTextEffect(m_SceneData.ContentEffect2Type);
            }
        }
        // third text label
        else
        {
            // Progress 1 always lands here, so EndTypeAnim shows all three lines in full.
            m_Content01Label.text = m_SceneData.Content1;
            m_Content02Label.text = m_SceneData.Content2;
            fixCharLegnth = GetTypeAnimCharLength(m_SceneData.Content3, currCharLength - (m_SceneData.Content1.Length + m_SceneData.Content2.Length));
            m_Content03Label.text = m_SceneData.Content3.Substring(0, fixCharLegnth);

            if (m_IsStartTextAnim3 == false && m_SceneData.ContentEffect3Type > 0)
            {
                m_IsStartTextAnim3 = true;
                ShowTextEffect(m_SceneData.ContentEffect3Type);
            }
        }
    }

    /// <summary>
    /// Finishes typing, from Update or an FG click. DoTypeAnim(1f) runs before the flags reset, so
    /// on an early finish only the third line's effect can still fire. Auto-advancing scenes then
    /// start AutoNextScene, replacing any pending one.
    /// </summary>
    private void EndTypeAnim()
    {
        // clear type anim
        DoTypeAnim(1f);
        ResetTypeAnimVariables();
        m_FGSpriteObj.SetActive(false);

        GL.Inst.SoundMgr.StopGlobalSound(GLEnum.GlobalSound.EFM_TypingNormal);

        // auto play check
        if (m_SceneData.IsAutoNext == true)
        {
            StopCoroutine();
            m_CurCoroutine = StartCoroutine(AutoNextScene());
        }
    }

    /// <summary>
    /// 재호출 방지
    /// </summary>
    private void StopCoroutine()
    {
        // This overload takes no argument and only stops the coroutine tracked in m_CurCoroutine;
        // coroutines started without storing their handle keep running.
        if (m_CurCoroutine != null)
        {
            StopCoroutine(m_CurCoroutine);
            m_CurCoroutine = null;
        }
    }

    /// <summary>
    /// Waits ContentNextTime, then advances as the next button would: replay goes straight to
    /// CheckBranchList, input modes open the input UI, and the other listed modes check branches.
    /// </summary>
    private IEnumerator AutoNextScene()
    {
        yield return new WaitForSeconds(m_SceneData.ContentNextTime);

        if (m_IsReplayMode == true)
        {
            CheckBranchList();
        }
        else
        {
            switch (m_SceneData.SceneMode)
            {
                case GLEnum.VNSceneMode.MoveNext:
                case GLEnum.VNSceneMode.HiddenReward:
                    CheckBranchList();
                    break;

                case GLEnum.VNSceneMode.Reward:
                    CheckBranchList();
                    break;

                case GLEnum.VNSceneMode.InputPlayerName:
                case GLEnum.VNSceneMode.InputTerritoryName:
                case GLEnum.VNSceneMode.InputUserSymbol:
                    ShowInputUI(true);
                    break;

                case GLEnum.VNSceneMode.Finish:
                    CheckBranchList();
                    break;
            }
        }
    }

    /// <summary>
    /// Returns how many characters may be shown so typing never reveals part of a color start tag.
    /// It looks back from the cut over a window as long as the tag for the tag's first letter,
    /// keeping the lowest index found. If the tag's last letter also lies before the cut, the tag
    /// is complete and the cut stands; otherwise the cut moves back to where the tag starts. Empty
    /// text or a request of zero or less returns 0, and requests past the end are capped at the
    /// text length.
    /// </summary>
    private int GetTypeAnimCharLength(string contentText, int subStringLength)
    {
        if (string.IsNullOrEmpty(contentText) || subStringLength <= 0)
        {
            return 0;
        }

        if (subStringLength > contentText.Length)
        {
            subStringLength = contentText.Length;
        }

        string colorStartToken = StringUtil.NGUIColorStartSimbol(default(Color));
        string colorStartLetter = colorStartToken.Substring(0, 1);
        string colorEndLetter = colorStartToken.Substring(colorStartToken.Length - 1, 1);
        int colorLength = colorStartToken.Length;
        int beginColorCharIndex = Mathf.Max(0, subStringLength - colorLength);
        int endColorCharIndex = subStringLength;

        bool hasColorCode = false;
        bool endColorCode = false;

        // find color start
        for (int i = endColorCharIndex - 1; i >= beginColorCharIndex; --i)
        {
            if (contentText.Substring(i, 1).Equals(colorStartLetter))
            {
                hasColorCode = true;
                beginColorCharIndex = i;
            }
        }

        if (hasColorCode == false)
        {
            return subStringLength;
        }

        // find color end
        for (int i = endColorCharIndex - 1; i >= beginColorCharIndex; --i)
        {
            if (contentText.Substring(i, 1).Equals(colorEndLetter))
            {
                endColorCode = true;
            }
        }

        return (endColorCode == true) ? subStringLength : beginColorCharIndex;
    }

    /// <summary>
    /// 시작에 문제 생겼을 때 기본 알럿 호출 함수
    /// </summary>
    private void ShowDataErrorAlert()
    {
        // The alert's callback ends the story through FinishVisualNovel.
        GL.Inst.ShowAlertPopup(GLEnum.MessageStringType.CodeDataErrorTitle, GLEnum.MessageStringType.CodeDataErrorMessage, ErrorAlertCallBack);
    }

    #endregion

    #region Sub UI
    /// <summary>
    /// Always hides the input first, then reopens it for the scene's mode. The two name modes share
    /// one UI with different title, length limits and default, and only the player name is
    /// prefilled; InputUserSymbol opens nothing here, though m_ActiveInput still becomes Input.
    /// </summary>
    private void ShowInputUI(bool show)
    {
        m_InputUIParentObj.SetActive(false);
        m_ActiveInput = (show == true) ? VNInputType.Input : VNInputType.None;

        if (show == true)
        {
            switch (m_SceneData.SceneMode)
            {
                case GLEnum.VNSceneMode.InputPlayerName:
                case GLEnum.VNSceneMode.InputTerritoryName:
                    // 이름 입력 UI 표시. Its OK button hands the text to OnInputEnd.
                    bool isNickName = m_SceneData.SceneMode == GLEnum.VNSceneMode.InputPlayerName;
                    m_InputUI.InputTitle = GL.Inst.LocalStringMgr.GetButtonString(isNickName ? GLEnum.ButtonStringType.OptNickName : GLEnum.ButtonStringType.OptTerritoryName);
                    m_InputUI.MinCharCount = isNickName ? DM.Inst.ManageData.MinCharNickName : DM.Inst.ManageData.MinCharTerrName;
                    m_InputUI.MaxCharCount = isNickName ? DM.Inst.ManageData.MaxCharNickName : DM.Inst.ManageData.MaxCharTerrName;
                    m_InputUI.FilterText = DM.Inst.ManageData.NameFilterText;
                    m_InputUI.DefaultValue = isNickName ? DM.Inst.UserInfoData.NickName : null;
                    m_InputUIParentObj.SetActive(true);
                    m_InputUI.SetUIData();
                    break;
                case GLEnum.VNSceneMode.InputUserSymbol:
                    break;
            }
        }
    }

    /// <summary>
    /// Debug and replay skip the server and advance; otherwise the chosen symbol is sent and
    /// VNChangeUserSymbolCallBack continues.
    /// </summary>
    private void ChangeUserSymbolCallback(int markID, int markColor, int flagID, int flagColor)
    {
        if (m_IsDebugMode == true || m_IsReplayMode == true)
        {
            ShowInputUI(false);
            CheckBranchList();
        }
        else
        {
            GL.Inst.ShowLoadingPopup();
            GL.Inst.HttpNetMgr.VNChangeUserSymbol(m_SceneData.ID, markID, markColor, flagID, flagColor, VNChangeUserSymbolCallBack);
        }
    }
    #endregion

    #region Wards Effect
    /// <summary>
    /// Starts one reward effect per reward, each 0.5 seconds after the previous and 30 units
    /// further right, and returns when the last one ends. Example with three rewards: delays 0, 0.5
    /// and 1.0, x positions -50, -20 and 10, and a return of 0.8 + 0.5 * 2 = 1.8 seconds. With no
    /// rewards it returns 0.3.
    /// </summary>
    private float ShowRewardEffect()
    {
        object[] effectData = null;
        Vector3 itemPos = Vector3.zero;
        Vector3 aniPos = Vector3.zero;
        Vector3 itemScale = new Vector3(1.2f, 1.2f, 1.2f);
        Vector3 aniScale = itemScale * 1.2f;
        float duration = DURATION_REWARD_EFFECT;
        float gapTime = DURATION_REWARD_EFFECT_GAB;
        float gapWidth = TEXT_TOP_GAP;

        float distance = 150f;
        float delayTime = 0f;
        float fixWidth = 0f;

        List<VNSceneRewardData> rewardList = m_SceneData.GetRewardDataList();
        foreach (VNSceneRewardData element in rewardList)
        {
            itemPos = new Vector3((-50f + fixWidth), -50f, 0f);
            aniPos = new Vector3(itemPos.x, itemPos.y + distance, itemPos.z);
            effectData = new object[6] { element, itemPos, aniPos, itemScale, aniScale, duration };
            GL.Inst.EffectMgr.ShowEffect(null, GLEnum.EffectType.CommonRewardEffect, effectData, delayTime);
            
            delayTime += gapTime;
            fixWidth += gapWidth;
        }

        return duration + (gapTime * (rewardList.Count - 1));
    }
    #endregion

    #region Server Request/Response Method
    /// <summary>
    /// Persists a branch choice. Debug and replay advance at once, and a Finish scene adds this
    /// story to the local replay list before finishing. Otherwise the branch is kept in
    /// m_SelectedBranchData for VisualNovelSceneLogCallBack, which launches the next scene when the
    /// server answers.
    /// </summary>
    private void SaveSceneLog(VNSceneBranchData selectedBranchData)
    {
        if (m_IsDebugMode == true || m_IsReplayMode == true)
        {
            switch (m_SceneData.SceneMode)
            {
                case GLEnum.VNSceneMode.MoveNext:
                case GLEnum.VNSceneMode.InputPlayerName:
                case GLEnum.VNSceneMode.InputTerritoryName:
                case GLEnum.VNSceneMode.InputUserSymbol:
                case GLEnum.VNSceneMode.HiddenReward:
                    LaunchNextScene(selectedBranchData.NextSceneID);
                    break;

                case GLEnum.VNSceneMode.Reward:
                    LaunchNextScene(selectedBranchData.NextSceneID);
                    break;

                case GLEnum.VNSceneMode.Finish:
                    // 끝까지 본 스토리는 다시보기 목록에 추가
                    GL.Inst.LocalDataMgr.m_RewardVNData.AddID(m_VisualNovelData.ID);
                    m_VisualNovelScene.FinishVisualNovel(false);
                    break;
            }
        }
        else
        {
            m_SelectedBranchData = selectedBranchData;
            GL.Inst.DebugLog(string.Format("VisualNovelUI::SaveSceneLog({0}, {1}, {2})", m_SceneData.ID, m_SelectedBranchData.ID, m_SceneData.SceneMode.ToString()));
            GL.Inst.ShowLoadingPopup();
            GL.Inst.HttpNetMgr.VisualNovelSceneLog(m_SceneData.ID, m_SelectedBranchData.ID, VisualNovelSceneLogCallBack);
        }
    }

    /// <summary>
    /// VN 재생목록 저장
    /// </summary>
    private void RecordSceneLog(bool isSkip)
    {
        // Normal launches log the current scene. A skip instead walks the first-branch chain from
        // the current scene and logs each scene after it, stopping before the next event scene or
        // at a target ID of 0 or less; the event scene itself is logged when LaunchNextScene shows
        // it.
        VNSceneData sceneData = m_SceneData;

        if (isSkip == true)
        {
            while (true)
            {
                VNSceneBranchData branchData = sceneData.GetFirstBranchData();
                int nextSceneId = branchData.NextSceneID;

                if (branchData.NextSceneID != m_NextEventSceneData.ID && nextSceneId > 0)
                {
                    sceneData = m_VisualNovelData.GetSceneData(branchData.NextSceneID);
                    AddSceneLog(sceneData);
                }
                else
                {
                    break;
                }
            }
        }
        else
        {
            AddSceneLog(sceneData);
        }
    }

    /// <summary>
    /// The log speaker is the scene's HeroName when set, else the narrator character's name; all
    /// text passes through GetVNReplacedString.
    /// </summary>
    private void AddSceneLog(VNSceneData sceneData)
    {
        VNLogData newLog = new VNLogData();

        if (string.IsNullOrEmpty(sceneData.HeroName) == false)
        {
            newLog.m_Narrator = DM.Inst.UserInfoData.GetVNReplacedString(sceneData.HeroName);
        }
        else
        {
            VNSceneCharData narrator = sceneData.Narrator;

            if (narrator != null)
            {
                newLog.m_Narrator = DM.Inst.UserInfoData.GetVNReplacedString(m_VisualNovelDataMgr.GetCharacterData(narrator.CharacterID).Name);
            }
        }

        newLog.m_Content1 = DM.Inst.UserInfoData.GetVNReplacedString(sceneData.Content1);
        newLog.m_Content2 = DM.Inst.UserInfoData.GetVNReplacedString(sceneData.Content2);
        newLog.m_Content3 = DM.Inst.UserInfoData.GetVNReplacedString(sceneData.Content3);
        m_VNLogDataList.Add(newLog);

        // The list never holds more than MAX_LOG_COUNT entries: the 101st addition removes the
        // oldest.
        if (m_VNLogDataList.Count > MAX_LOG_COUNT)
        {
            m_VNLogDataList.RemoveAt(0);
        }
    }

    /// <summary>
    /// Logs the chosen branch text as a line with no speaker, so its log row has no title.
    /// </summary>
    private void AddBranchSelectLog(VNSceneBranchData branchData)
    {
        VNLogData newLog = new VNLogData();
        newLog.m_Content1 = DM.Inst.UserInfoData.GetVNReplacedString(branchData.Content);
        m_VNLogDataList.Add(newLog);

        if (m_VNLogDataList.Count > MAX_LOG_COUNT)
        {
            m_VNLogDataList.RemoveAt(0);
        }
    }

    /// <summary>
    /// Builds the log popup. posY starts at the template's y and each row goes to template y minus
    /// posY, so the first row lands at 0 and each next row one FixHeight lower: with the template
    /// at 100 and a first row 120 high, the second row goes to -120. Rows are set up while inactive
    /// so their Awake sees m_StretchXWidth and m_LogData.
    /// </summary>
    private void SetLogListItem()
    {
        GameObject item = null;
        Vector3 localPos = Vector3.zero;
        VisualNovelLogItemUI itemUI = null;
        float posY = 0f;
        posY = m_LogItemSrcObj.transform.localPosition.y;

        for (int i = 0; i < m_VNLogDataList.Count; ++i)
        {
            item = Instantiate(m_LogItemSrcObj) as GameObject;
            item.transform.parent = m_LogItemSrcObj.transform.parent;
            item.SetActive(false);

            // set local position
            localPos = m_LogItemSrcObj.transform.localPosition;
            localPos.y -= posY;
            item.transform.localPosition = localPos;

            // set script
            itemUI = item.AddComponent<VisualNovelLogItemUI>();
            itemUI.m_StretchXWidth = m_LogPanel.baseClipRegion.z;
            itemUI.m_LogData = m_VNLogDataList[i];

            item.SetActive(true);
            posY += itemUI.FixHeight;
        }

        // After resetting the scroll, a list taller than the clip height scrolls by the excess
        // plus 10 so the newest rows at the bottom are in view; 900 of content in a 600 clip moves
        // 310.
        m_LogDraggablePanel.ResetPosition();
        Vector4 regionValue = m_LogPanel.baseClipRegion;
        Vector3 panelSize = NGUIMath.CalculateAbsoluteWidgetBounds(m_LogPanelObj.transform).size;
        float discposY = panelSize.y - regionValue.w + 10f;
        if (discposY > 0) m_LogDraggablePanel.MoveRelative(new Vector3(0, discposY, 0));
    }

    private void ClearLogListItem()
    {
        GL.Inst.DestroyChildren(m_LogPanelObj.transform);
    }
    #endregion

    #region LOG function
    /// <summary>
    /// Used by the normal skip: walks the same first-branch chain as RecordSceneLog, remembers the
    /// last scene that sets a BG sprite or, failing that, a map, and shows that background without
    /// motion so the event scene opens on the right backdrop. A scene with both counts as BG.
    /// </summary>
    private void SetSkipSceneBG()
    {
        VNSceneData sceneData = m_SceneData;
        VNSceneData backSceneData = null;
        SkipSceneType skipSceneType = SkipSceneType.None;

        while (true)
        {
            VNSceneBranchData branchData = sceneData.GetFirstBranchData();
            int nextSceneId = branchData.NextSceneID;

            if (branchData.NextSceneID != m_NextEventSceneData.ID && nextSceneId > 0)
            {
                sceneData = m_VisualNovelData.GetSceneData(branchData.NextSceneID);

                if (string.IsNullOrEmpty(sceneData.BGSprite) == false)
                {
                    backSceneData = sceneData;
                    skipSceneType = SkipSceneType.BG;
                }
                else if (string.IsNullOrEmpty(sceneData.MapBGSprite) == false)
                {
                    backSceneData = sceneData;
                    skipSceneType = SkipSceneType.Map;
                }
            }
            else
            {
                break;
            }
        }

        // Restart depth so the restored background sits at the bottom.
        m_CurrentDepth = 0;

        if (skipSceneType == SkipSceneType.BG)
        {
            SetBGTexture(backSceneData);
        }
        else if (skipSceneType == SkipSceneType.Map)
        {
            SetMapBGTexture(backSceneData, true, false);
        }
    }
    #endregion

    #region Ui Event Function
    /// <summary>
    /// 다음 클릭
    /// </summary>
    private void OnNextBtnClick()
    {
        // Ignored during the box slide and in auto-advancing scenes, whose timer advances instead.
        if (m_ShowingContents == true || m_SceneData.IsAutoNext == true)
        {
            return;
        }

        GL.Inst.SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal);

        // Name and symbol modes open the input UI; the other listed modes check branches.
        switch (m_SceneData.SceneMode)
        {
            case GLEnum.VNSceneMode.MoveNext:
            case GLEnum.VNSceneMode.HiddenReward:
                CheckBranchList();
                break;

            case GLEnum.VNSceneMode.Reward:
                CheckBranchList();
                break;

            case GLEnum.VNSceneMode.InputPlayerName:
            case GLEnum.VNSceneMode.InputTerritoryName:
            case GLEnum.VNSceneMode.InputUserSymbol:
                ShowInputUI(true);
                break;

            case GLEnum.VNSceneMode.Finish:
                CheckBranchList();
                break;
        }
    }

    /// <summary>
    /// 다음 클릭
    /// </summary>
    private void OnNextBtnClickForReplay()
    {
        // Replay never collects input, so every mode goes straight to CheckBranchList.
        if (m_ShowingContents == true || m_SceneData.IsAutoNext == true)
        {
            return;
        }

        GL.Inst.SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal);
        CheckBranchList();
    }

    /// <summary>
    /// 스킵버튼 클릭
    /// </summary>
    private void OnSkipBtnClick()
    {
        // Skip stops scene sounds and clears the duplicate-sound list first. At the event scene it
        // acts as next; elsewhere it logs the skipped scenes, restores their last background and
        // jumps to the event scene.
        if (m_ShowingContents == true)
        {
            return;
        }

        ClearEffetSound();

        if (m_SceneData == m_NextEventSceneData)
        {
            OnNextBtnClick();
        }
        else
        {
            GL.Inst.SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal);
            RecordSceneLog(true);

            // 스킵의 경우는 마지막 Map과 BG는 보여줘야 함
            SetSkipSceneBG();
            LaunchNextScene(m_NextEventSceneData.ID);
        }
    }

    /// <summary>
    /// 스킵버튼 클릭
    /// </summary>
    private void OnSkipBtnClickForReplay()
    {
        if (m_ShowingContents == true)
        {
            return;
        }

        ClearEffetSound();

        // Replay skip logs and jumps but does not restore the skipped background.
        if (m_SceneData == m_NextEventSceneData)
        {
            OnNextBtnClickForReplay();
        }
        else
        {
            GL.Inst.SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal);
            RecordSceneLog(true);
            LaunchNextScene(m_NextEventSceneData.ID);
        }
    }

    /// <summary>
    /// FG 클릭
    /// </summary>
    private void OnFGSpriteClick()
    {
        GL.Inst.SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal);
        EndTypeAnim();
    }

    /// <summary>
    /// 나가기 클릭
    /// </summary>
    private void OnOutBtnClick()
    {
        // The out button is visible only in debug or replay.
        GL.Inst.SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal);
        m_VisualNovelScene.FinishVisualNovel(false);
    }

    /// <summary>
    /// 로그 클릭
    /// </summary>
    private void OnLogBtnClick()
    {
        // Hides the active branch or input UI and the dialogue, then builds the rows; closing
        // reverses these steps in the opposite order.
        GL.Inst.SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal);

        HideSubInputUI(true);
        m_LogParentObj.SetActive(true);
        m_LogCloseBtnObj.SetActive(true);
        SetLogSubUI(false);
        SetLogListItem();
    }

    /// <summary>
    /// 로그 닫기 클릭
    /// </summary>
    private void OnLogCloseBtnClick()
    {
        GL.Inst.SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal);

        ClearLogListItem();
        m_LogParentObj.SetActive(false);
        m_LogCloseBtnObj.SetActive(false);
        SetLogSubUI(true);
        HideSubInputUI(false);
    }
    #endregion

    #region UI Sub Function
    /// <summary>
    /// Only the overlay named by m_ActiveInput is toggled; with None nothing changes.
    /// </summary>
    private void HideSubInputUI(bool isHide)
    {
        switch (m_ActiveInput)
        {
            case VNInputType.Input:
                m_InputUIParentObj.SetActive(!isHide);
                break;

            case VNInputType.Branch:
                m_BranchesParentObj.SetActive(!isHide);
                m_ToggleBtnObj.SetActive(!isHide);
                break;
        }
    }

    /// <summary>
    /// Hiding also removes portrait clones; the out button still follows the debug or replay rule.
    /// </summary>
    private void SetSubUI(bool isShow)
    {
        if (isShow == false)
        {
            RemoveCharacter();
        }

        m_ContentsParentObj.SetActive(isShow);
        bool isActive = isShow;
        m_SkipBtnObj.SetActive(isActive);
        m_LogBtnObj.SetActive(isActive);
        m_OutBtnObj.SetActive(isActive && (m_IsDebugMode || m_IsReplayMode));
    }

    /// <summary>
    /// Unlike SetSubUI, this also toggles the portrait parent and keeps the portrait clones.
    /// </summary>
    private void SetLogSubUI(bool isShow)
    {
        m_CharacterParentObj.SetActive(isShow);
        m_ContentsParentObj.SetActive(isShow);
        m_SkipBtnObj.SetActive(isShow);
        m_LogBtnObj.SetActive(isShow);
        m_OutBtnObj.SetActive(isShow && (m_IsDebugMode || m_IsReplayMode));
    }
    #endregion

    #region Server Call Back Function
    /// <summary>
    /// Result codes: 0 closes the input and advances, 1 and 2 show alerts without advancing, 3
    /// alerts and then advances through InvalidVNAlertCallBack; any other code shows the generic
    /// alert.
    /// </summary>
    private void VNChangeNickNameCallBack(CommonCBData cbData)
    {
        if (GL.Inst.CheckNTCommonCBData(cbData) == true)
        {
            GL.Inst.HideLoadingPopup();

            VNChangeNickNameCBData callbackData = cbData as VNChangeNickNameCBData;

            switch (callbackData.ChangeResCode)
            {
                case 0:
                    ShowInputUI(false);
                    CheckBranchList();
                    break;

                case 1:
                    GL.Inst.ShowAlertPopup(GLEnum.MessageStringType.AlreadyExistedNickTitle, GLEnum.MessageStringType.AlreadyExistedNickMessage);
                    break;

                case 2:
                    GL.Inst.ShowAlertPopup(GLEnum.MessageStringType.InvalidInputTitle, GLEnum.MessageStringType.InvalidInputMessage);
                    break;

                case 3:
                    GL.Inst.ShowAlertPopup(GLEnum.MessageStringType.InvalidTargetTitle, GLEnum.MessageStringType.InvalidTargetMessage, InvalidVNAlertCallBack);
                    break;

                default:
                    GL.Inst.ShowNoResCodeAlertPopup();
                    break;
            }
        }
    }

    /// <summary>
    /// Same pattern with one code fewer: 1 is invalid input and 2 invalid target.
    /// </summary>
    private void VNChangeTerrNameCallBack(CommonCBData cbData)
    {
        if (GL.Inst.CheckNTCommonCBData(cbData) == true)
        {
            GL.Inst.HideLoadingPopup();

            VNChangeTerrNameCBData callbackData = cbData as VNChangeTerrNameCBData;

            switch (callbackData.ChangeResCode)
            {
                case 0:
                    ShowInputUI(false);
                    CheckBranchList();
                    break;

                case 1:
                    GL.Inst.ShowAlertPopup(GLEnum.MessageStringType.InvalidInputTitle, GLEnum.MessageStringType.InvalidInputMessage);
                    break;

                case 2:
                    GL.Inst.ShowAlertPopup(GLEnum.MessageStringType.InvalidTargetTitle, GLEnum.MessageStringType.InvalidTargetMessage, InvalidVNAlertCallBack);
                    break;

                default:
                    GL.Inst.ShowNoResCodeAlertPopup();
                    break;
            }
        }
    }

    private void VNChangeUserSymbolCallBack(CommonCBData cbData)
    {
        if (GL.Inst.CheckNTCommonCBData(cbData) == true)
        {
            GL.Inst.HideLoadingPopup();

            VNChangeUserSymbolCBData callbackData = cbData as VNChangeUserSymbolCBData;

            switch (callbackData.ChangeResCode)
            {
                case 0:
                    ShowInputUI(false);
                    CheckBranchList();
                    break;

                case 1:
                    GL.Inst.ShowAlertPopup(GLEnum.MessageStringType.InvalidInputTitle, GLEnum.MessageStringType.InvalidInputMessage);
                    break;

                case 2:
                    GL.Inst.ShowAlertPopup(GLEnum.MessageStringType.InvalidTargetTitle, GLEnum.MessageStringType.InvalidTargetMessage, InvalidVNAlertCallBack);
                    break;

                default:
                    GL.Inst.ShowNoResCodeAlertPopup();
                    break;
            }
        }
    }

    /// <summary>
    /// On success the hired log ID is stored and the next step depends on mode. Plain and input
    /// modes hide the loading popup and launch. Reward keeps the popup until DelayLaunchNextScene
    /// sees the reward effect end. Finish reports quest progress; CurrUserQuestData was non-null at
    /// Start, since otherwise debug mode would have skipped this request. Code 1 alerts and ends
    /// the story, code 2 advances anyway.
    /// </summary>
    private void VisualNovelSceneLogCallBack(CommonCBData cbData)
    {
        if (GL.Inst.CheckNTCommonCBData(cbData) == true)
        {
            VisualNovelSceneLogCBData callbackData = cbData as VisualNovelSceneLogCBData;

            if (callbackData.SceneLogResCode == 0)
            {
                m_HiredLogID = callbackData.HiredLogID;

                switch (m_SceneData.SceneMode)
                {
                    case GLEnum.VNSceneMode.MoveNext:
                    case GLEnum.VNSceneMode.InputPlayerName:
                    case GLEnum.VNSceneMode.InputTerritoryName:
                    case GLEnum.VNSceneMode.InputUserSymbol:
                    case GLEnum.VNSceneMode.HiddenReward:
                        GL.Inst.HideLoadingPopup();
                        LaunchNextScene(m_SelectedBranchData.NextSceneID);
                        break;

                    case GLEnum.VNSceneMode.Reward:
                        CheckRewardGetHeroine();
                        StartCoroutine(DelayLaunchNextScene(m_SelectedBranchData.NextSceneID));
                        break;

                    case GLEnum.VNSceneMode.Finish:
                        GL.Inst.HttpNetMgr.QuestProgressOrder(m_VisualNovelDataMgr.CurrUserQuestData.OrderedID, GLEnum.QuestProgressType.Ordered, QuestProgressOrderCallBack);
                        break;
                }
            }
            else
            {
                switch (callbackData.SceneLogResCode)
                {
                    case 1:
                        GL.Inst.ShowAlertPopup(
                            GLEnum.MessageStringType.AlreadyExistedTitle, 
                            GLEnum.MessageStringType.AlreadyExistedMessage, ErrorAlertCallBack);
                        break;

                    case 2:
                        GL.Inst.HideLoadingPopup();
                        LaunchNextScene(m_SelectedBranchData.NextSceneID);
                        break;

                    default:
                        GL.Inst.ShowNoResCodeAlertPopup();
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Code 0 ends the story; code 1 alerts and then ends it through ErrorAlertCallBack.
    /// </summary>
    private void QuestProgressOrderCallBack(CommonCBData cbData)
    {
        if (GL.Inst.CheckNTCommonCBData(cbData) == true)
        {
            QuestProgressOrderCBData callbackData = cbData as QuestProgressOrderCBData;

            switch (callbackData.QuestResCode)
            {
                case 0:
                    m_VisualNovelScene.FinishVisualNovel(false);
                    break;

                case 1:
                    GL.Inst.ShowAlertPopup(GLEnum.MessageStringType.InvalidTargetTitle, GLEnum.MessageStringType.InvalidTargetMessage, ErrorAlertCallBack);
                    break;

                default:
                    GL.Inst.ShowNoResCodeAlertPopup();
                    break;
            }
        }
    }

    /// <summary>
    /// Whichever button closed the alert, the input closes and the story advances.
    /// </summary>
    private void InvalidVNAlertCallBack(bool ok)
    {
        ShowInputUI(false);
        CheckBranchList();
    }

    private void ErrorAlertCallBack(bool ok)
    {
        m_VisualNovelScene.FinishVisualNovel(false);
    }
    #endregion

    #region Hired Event
    /// <summary>
    /// Returns early when GL.Inst's platform check is true; otherwise ShowRewardGetHeroine waits
    /// 0.5 seconds per reward.
    /// </summary>
    private void CheckRewardGetHeroine()
    {
        if (GL.Inst.IsKakao == true)
        {
            return;
        }

        StartCoroutine(ShowRewardGetHeroine());
    }

    private IEnumerator ShowRewardGetHeroine()
    {
        List<VNSceneRewardData> rewardDataList = m_SceneData.GetRewardDataList();
        yield return new WaitForSeconds(DURATION_REWARD_EFFECT_GAB * rewardDataList.Count);

        foreach (VNSceneRewardData element in rewardDataList)
        {
            switch (element.RewardType)
            {
                case GLEnum.QuestRewardType.TakeHeroCard:
                case GLEnum.QuestRewardType.ExchangeHeroCard:
                    break;
            }
        }
    }
    #endregion

    #region Animation Methods
    /// <summary>
    /// Text 연출 시작/종료 호출 함수
    /// </summary>
    /// <param name="isShow">fixpos로 보내거나 ori로 보낸다.</param>
    private void ShowContentsUI(bool isShow, bool isAnimation)
    {
        // fix text pos
        Vector3 fixPos = m_ContentDefaultPos;
        // The hidden position is one background height below the resting position; showing moves
        // from there to rest and hiding the reverse. Example: resting at y -200 with a 180-high
        // background, the hidden point is y -380.
        fixPos.y -= m_ContentBGSprite.height;

        // fix character pos
        Vector3 charPos = m_CharacterParentObj.transform.localPosition;
        charPos.y += m_ContentBGSprite.height * (isShow == true ? 1 : -1);

        // target pos
        Vector3 targetFromPos = isShow ? fixPos : m_ContentDefaultPos;
        Vector3 targetToPos = isShow ? m_ContentDefaultPos : fixPos;

        // initial label
        m_Content01Label.text = string.Empty;
        m_Content02Label.text = string.Empty;
        m_Content03Label.text = string.Empty;

        // set pos
        if (isAnimation == false)
        {
            // Without animation the box jumps to the target, and showing continues straight to
            // SetVNUIData.
            m_ContentsParentObj.transform.localPosition = targetToPos;

            if (isShow == true)
            {
                ShowVNContent();
            }
        }
        //tween
        else
        {
            // Blocks next and skip until SetVNUIData clears it; only a show tween calls
            // ShowVNContent, by name, when it finishes.
            m_ShowingContents = true;

            TweenPosition tweenPos = m_ContentsParentObj.AddComponent<TweenPosition>();
            tweenPos.from = targetFromPos;
            tweenPos.to = targetToPos;
            tweenPos.method = UITweener.Method.EaseOut;
            tweenPos.duration = TEXT_SHOW_DURATION;
            tweenPos.useFixedUpdate = true;

            if (isShow == true)
            {
                tweenPos.eventReceiver = this.gameObject;
                tweenPos.callWhenFinished = "ShowVNContent";
            }
        }
    }

    /// <summary>
    /// TEXT UI가 다 나오고 실행될 함수
    /// </summary>
    private void ShowVNContent()
    {
        // next
        SetVNUIData();
    }

    /// <summary>
    /// 배경 효과
    /// </summary>
    private void ShowBGEffect()
    {
        // BG shake for scenes with a BG sprite and a nonzero effect type. Type 1 tweens y toward
        // 10% of the texture height and type 2 x toward 10% of its width, over 1 second with a
        // curve that swings both ways and ends at 0, so the texture settles back at basePos.
        if (string.IsNullOrEmpty(m_SceneData.BGSprite) == true || m_SceneData.BGEffectType == 0)
        {
            return;
        }

        Vector3 basePos = m_BGTextureObj.transform.localPosition;
        float duration = 1f;

        TweenPosition tPosition = m_BGTextureObj.GetComponent<TweenPosition>();

        if (tPosition != null)
        {
            Destroy(tPosition);
        }

        switch (m_SceneData.BGEffectType)
        {
            case 1:     // Small Top

                TweenPosition tPosUp = m_BGTextureObj.AddComponent<TweenPosition>();
                tPosUp.from = basePos;
                Vector3 tPosUpEnd = basePos;
                tPosUpEnd.y = m_BGTexture.height * 0.1f;
                tPosUp.to = tPosUpEnd;
                tPosUp.duration = duration;
                tPosUp.animationCurve = new AnimationCurve(
                    new Keyframe(0, 0),
                    new Keyframe(0.2f, 1),
                    new Keyframe(0.4f, -0.7f),
                    new Keyframe(0.6f, 0.5f),
                    new Keyframe(0.8f, -0.3f),
                    new Keyframe(1, 0));
                tPosUp.useFixedUpdate = true;

                break;

            case 2:     // Small Left

                TweenPosition tPosLeft = m_BGTextureObj.AddComponent<TweenPosition>();
                tPosLeft.from = basePos;
                Vector3 tPosLeftEnd = basePos;
                tPosLeftEnd.x = m_BGTexture.width * 0.1f;
                tPosLeft.to = tPosLeftEnd;
                tPosLeft.duration = duration;
                tPosLeft.animationCurve = new AnimationCurve(
                    new Keyframe(0, 0),
                    new Keyframe(0.2f, 1),
                    new Keyframe(0.4f, -0.7f),
                    new Keyframe(0.6f, 0.5f),
                    new Keyframe(0.8f, -0.3f),
                    new Keyframe(1, 0));
                tPosLeft.useFixedUpdate = true;

                break;
        }
    }

    /// <summary>
    /// 효과음 중복 방지 리스트 지우기
    /// </summary>
    private void ClearEffetSound()
    {
        // Stops scene sounds and empties the list used to avoid replaying the same effect sound.
        GL.Inst.SoundMgr.StopAllSceneSound(false);
        m_PreviousEffectSoundList.Clear();
    }

    /// <summary>
    /// 음성 텍스트 효과
    /// </summary>
    private void ShowTextEffect(int textEffectType)
    {
        // Dialogue box effect for a line: type 1 drops by up to TEXT_TOP_GAP and springs back
        // twice, type 2 shakes sideways by up to TEXT_LINE_GAP, both over 0.5 seconds and ending
        // on m_ContentFixPos. Any TweenPosition already on the box is destroyed first so two
        // tweens cannot fight.
        Vector3 fixPos = m_ContentFixPos;
        float duration = 0.5f;

        TweenPosition tPosition = m_ContentsParentObj.GetComponent<TweenPosition>();

        if (tPosition != null)
        {
            Destroy(tPosition);
        }

        switch (textEffectType)
        {
            case 1:     // Jump
                TweenPosition tPosUp = m_ContentsParentObj.AddComponent<TweenPosition>();
                tPosUp.from = fixPos;
                Vector3 tPosUpEnd = fixPos;
                tPosUpEnd.y += TEXT_TOP_GAP;
                tPosUp.to = tPosUpEnd;

                tPosUp.duration = duration;
                tPosUp.animationCurve = new AnimationCurve(
                    new Keyframe(0, 0),
                    new Keyframe(0.2f, -1),
                    new Keyframe(0.4f, 0),
                    new Keyframe(0.6f, -0.5f),
                    new Keyframe(0.8f, 0f),
                    new Keyframe(1, 0));
                tPosUp.useFixedUpdate = true;
                break;

            case 2:     // shake

                TweenPosition tPosLeft = m_ContentsParentObj.AddComponent<TweenPosition>();
                tPosLeft.from = fixPos;
                Vector3 tPosLeftEnd = fixPos;
                tPosLeftEnd.x += TEXT_LINE_GAP;
                tPosLeft.to = tPosLeftEnd;

                tPosLeft.duration = duration;
                tPosLeft.animationCurve = new AnimationCurve(
                    new Keyframe(0, 0), 
                    new Keyframe(0.2f, 1),
                    new Keyframe(0.4f, -0.7f),
                    new Keyframe(0.6f, 0.5f),
                    new Keyframe(0.8f, -0.3f),
                    new Keyframe(1, 0));
                tPosLeft.useFixedUpdate = true;

                break;
        }
    }

    /// <summary>
    /// 보상 효과 연출
    /// </summary>
    private void CallRewardEffect()
    {
        // Reward scenes start the reward effects together with the text and keep m_IsShowingEffect
        // true for their duration.
        if (m_SceneData.SceneMode == GLEnum.VNSceneMode.Reward)
        {            
            m_IsShowingEffect = true;
            StartCoroutine(ShowEffectEndCall(ShowRewardEffect()));
        }
        else
        {
            m_IsShowingEffect = false;
        }
    }

    /// <summary>
    /// 이펙트 끝나는 시간 체크
    /// </summary>
    private IEnumerator ShowEffectEndCall(float delay)
    {
        yield return new WaitForSeconds(delay);
        m_IsShowingEffect = false;
    }

    /// <summary>
    /// Launch after a Reward scene's log reply: waits frame by frame until the reward effect has
    /// ended, then hides the loading popup and launches.
    /// </summary>
    private IEnumerator DelayLaunchNextScene(int sceneID)
    {
        StopCoroutine();

        // 리워드 이펙트 끝나면 넘어가도록
        while (m_IsShowingEffect)
        {
            yield return null;
        }

        GL.Inst.HideLoadingPopup();
        LaunchNextScene(sceneID);
    }

    /// <summary>
    /// Adds markup around two literal tokens when the text starts with a digit and with one of
    /// them; Replace wraps every occurrence. The Contains checks stop text that already carries the
    /// markup from being wrapped again, which matters because SetFitContentUI writes the result
    /// back into the scene data. Empty text returns unchanged; null is not accepted, since Length
    /// is read first.
    /// </summary>
    public string StringBBCodeChange(string _string)
    {
        string t_vnString = _string;
        if (t_vnString.Length <= 0)
            return t_vnString;

        Match t_key = Regex.Match(t_vnString[0].ToString(), "^[0-9]+$");
        if (t_key.Success)
        {
            if (!t_vnString.Contains("[2D1601FF]2048[-]") && t_vnString.Contains("2048") && t_vnString.IndexOf("2048") == 0)
                t_vnString = t_vnString.Replace("2048", "[2D1601FF]2048[-]");
            else if (!t_vnString.Contains("[2D1601FF]0.5$[-]") && t_vnString.Contains("0.5$") && t_vnString.IndexOf("0.5$") == 0)
                t_vnString = t_vnString.Replace("0.5$", "[2D1601FF]0.5$[-]");
        }
        return t_vnString;
    }
    #endregion 
}
