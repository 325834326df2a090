/*
 * Runs the on-screen display of one stage. At Awake it looks up its widgets by fixed child paths
 * under its own transform. At Start it wires the buttons, switches between the score-mode and
 * stage-mode panels, places them from the UI camera's screen height, and starts a 3-2-1 countdown
 * that ends by calling m_Stage.PlayGame(true). During play the stage pushes in score, stars,
 * timer, gauge, mission targets and item counts through the public setters, and the score and
 * mission numbers count toward each new value over about 0.2 seconds. At the end, ResultShowCtrl
 * either opens the result popup, whose button choice comes back to ResultPopupAction, or stores
 * the result and loads a visual novel scene.
 */
using System.Collections;
using Utile.Enums;
using UnityEngine;

public class Orpheus_StageUI : MonoBehaviour
{
    /// <summary>
    /// Set only by StageInit; Start, the countdown and the result code all read the stage through
    /// it, so StageInit must run before Start.
    /// </summary>
    private Orpheus_StageScene m_Orpheus_StageScene;
    public Orpheus_StageScene Orpheus_StageScene
    {
        get { return m_Orpheus_StageScene; }
    }

    private Stage m_Stage;

    /// <summary>
    /// Every serialized widget reference below is reassigned in FindGameObjects during Awake, so
    /// values set in the Inspector are replaced by whatever the child paths find.
    /// </summary>
    [SerializeField]
    private GameObject m_ScoreBGIObj;
    [SerializeField]
    private GameObject m_StageBGIObj;
    [SerializeField]
    private UISprite m_CardBoxSprite;

    [SerializeField]
    private GameObject[] m_CloudObjArr;
    [SerializeField]
    private GameObject m_MessageShowObj; //Ready - Go !
    [SerializeField]
    private GameObject m_CountObj;
    [SerializeField]
    private UISprite m_CountSprite;
    [SerializeField]
    private TweenScale m_CountTS;
    [SerializeField]
    private GameObject m_CountStartObj;
    [SerializeField]
    private GameObject m_TopObj;
    [SerializeField]
    private UISprite m_StageTitleBGISprite;
    [SerializeField]
    private UISprite m_GameExitSprite;
    [SerializeField]
    private UIButton m_Btn_GameExit;
    [SerializeField]
    private UILabel m_StageTitle;
    [SerializeField]
    private UILabel m_Score;
    [SerializeField]
    private Transform m_Anchor_TM;
    [SerializeField]
    private GameObject m_StarObj;
    [SerializeField]
    private UISprite[] m_StarArr;
    [SerializeField]
    private GameObject m_Score_TimerBoxObj;
    [SerializeField]
    private GameObject m_TimerBoxObj;
    [SerializeField]
    private UILabel[] m_TimerLabelArr;

    [SerializeField]
    private GameObject m_MiddleObj;
    [SerializeField]
    private GameObject m_CharacterObj;

    [SerializeField]
    private GameObject m_MissonPanelObj;
    [SerializeField]
    private UILabel m_MissonTargerScore;
    /// <summary>
    /// Shown in place of the remaining-score label once the remaining mission score reaches zero.
    /// </summary>
    private GameObject m_m_MissonTargerScore_ClearObj;
    [SerializeField]
    private TweenScale m_MissonScoreTS;
    [SerializeField]
    private TweenColor m_MissonScoreTC;

    [SerializeField]
    private GameObject m_TargetCardListObj;
    [SerializeField]
    private GameObject m_TargetCardCountObj;
    [SerializeField]
    private UISprite m_MissonTargerCard;
    [SerializeField]
    private UILabel m_MissonTargerCardCount;
    /// <summary>
    /// Found on the count label in Awake, disabled in InitScripts, and reset and replayed each time
    /// the card count display is refreshed.
    /// </summary>
    private TweenScale m_TargerCardCountTS;
    private TweenColor m_TargerCardCountTC;

    [SerializeField]
    private UISprite[] m_TargetCardArr;
    /// <summary>
    /// Number of target cards still needed. Above 3 it is shown as a number; at 3 or fewer, one
    /// icon per card is shown.
    /// </summary>
    private int m_TargetCardCount;
    private string m_TargetCardName = string.Empty;
    private GameObject m_MissonIcon_ClearObj;

    [SerializeField]
    private GameObject m_TyphonPanelObj;
    [SerializeField]
    private UISlider m_TyphonBar;

    [SerializeField]
    private GameObject m_ScoreCompleteObj;
    [SerializeField]
    private GameObject m_CardCompleteObj;

    [SerializeField]
    private GameObject m_ItemHammerPanelObj;
    [SerializeField]
    private UISprite[] m_ItemHammerArr;
    [SerializeField]
    private GameObject m_ItemClockPanelObj;
    [SerializeField]
    private Animator m_ItemClockAnimator;
    [SerializeField]
    private ParticleSystem m_ItemClockEffect;
    [SerializeField]
    private UISprite[] m_ItemClockArr;
    [SerializeField]
    private UIButton m_Btn_ClockItem;

    /// <summary>
    /// Result passed to the last result popup; ResultPopupAction reads it to decide what each
    /// button index means.
    /// </summary>
    private GameResult m_GameResult;

    /// <summary>
    /// Number of hammer icons currently shown. It is also the index of the next icon to hide or
    /// reveal, and Item_AddShow_Hammer caps it at 10.
    /// </summary>
    private int hammerCount;
    /// <summary>
    /// Number of clock icons shown, used as an index in the same way; Item_AddShow_Clock caps it at
    /// 5 to match the five ItemClock sprites.
    /// </summary>
    private int clockCount;

    #region Score
    private const float m_Score_During = 0.2f;
    /// <summary>
    /// Value that C_SetScore counts the score label toward.
    /// </summary>
    private float m_Score_Value;

    /// <summary>
    /// Mission score still missing, computed as m_TargetScore minus the current score and floored
    /// at 0; C_SetMissonTargetScore counts its label toward it.
    /// </summary>
    private float m_TargetScore_Value;

    /// <summary>
    /// Mission goal as last set by SetMissonTargetScore(int); it stays fixed while the score
    /// changes.
    /// </summary>
    private float m_TargetScore;
    #endregion

    #region Timer
    private const float m_Timer_During = 0.2f;
    private float m_Timer_Value;

    /// <summary>
    /// Animation state for Update_TimeUpEffect: the value shown now, the total gap to cover, and
    /// the time left in the 0.2 second window.
    /// </summary>
    private float timerPrevValue;
    private float timerDistance;
    private float timerLimitTime;
    /// <summary>
    /// While true, Update advances the timer animation once per frame.
    /// </summary>
    private bool isTimeUpEffect;
    #endregion

    #region Awake / Start
    /// <summary>
    /// The lookups run in Awake so that Start and any setter called by the stage before Start
    /// already have their references.
    /// </summary>
    void Awake()
    {
        FindGameObjects();
    }

    void Start()
    {
        InitScripts();
        SetUI();

        // The countdown and the cloud sequence run side by side; only the countdown starts the
        // game.
        StartCoroutine(C_MessageCount());
        StartCoroutine(C_CloudStart());
    }
    #endregion
    
    #region Update
    void Update()
    {
        if (isTimeUpEffect) Update_TimeUpEffect();
    }
    #endregion

    #region OnDestroy
    void OnDestroy()
    {
        StopCoroutine("C_MessageCount");
        StopCoroutine("C_SetScore");
    }
    #endregion

    #region Public Func

    /// <summary>
    /// Called by the stage scene to hand over itself and its Stage; the title, card icon and
    /// countdown depend on it in stage mode.
    /// </summary>
    public void StageInit(Orpheus_StageScene _orpheus_StageScene)
    {
        m_Orpheus_StageScene = _orpheus_StageScene;
        m_Stage = m_Orpheus_StageScene.m_Stage;
    }

    #endregion

    #region Private Func

    /// <summary>
    /// Each path must exist under this transform. Transform.Find returns null for a missing path,
    /// and the following .gameObject or GetComponent call then throws.
    /// </summary>
    private void FindGameObjects()
    {
        m_ScoreBGIObj = transform.Find("BGI/ScoreBGI").gameObject;
        m_StageBGIObj = transform.Find("BGI/StageBGI").gameObject;
        m_CardBoxSprite = transform.Find("BGI/CardBox").GetComponent<UISprite>();

        #region BGI
        m_CloudObjArr = new GameObject[3];
        m_CloudObjArr[0] = transform.Find("BGI/StageBGI/Cloud_0").gameObject;
        m_CloudObjArr[1] = transform.Find("BGI/StageBGI/Cloud_1").gameObject;
        m_CloudObjArr[2] = transform.Find("BGI/StageBGI/Cloud_2").gameObject;
        #endregion

        #region MessageShow
        m_MessageShowObj = transform.Find("MessageShow").gameObject;
        GameObject _countPanel = m_MessageShowObj.transform.Find("Count").gameObject;
        m_CountObj = _countPanel.transform.Find("CountSprite").gameObject;
        m_CountSprite = m_CountObj.GetComponent<UISprite>();
        m_CountTS = m_CountObj.GetComponent<TweenScale>();
        // The tween is kept off so it does not play when its object is activated; C_MessageCount
        // restarts it for each digit.
        m_CountTS.enabled = false;
        m_CountStartObj = _countPanel.transform.Find("Count_Start").gameObject;
        m_CountObj.SetActive(false);
        m_CountStartObj.SetActive(false);
        // The Count panel itself is forced on, so the visible state depends only on its two
        // children toggled above.
        if (_countPanel.activeSelf == false)
            _countPanel.SetActive(true);
        #endregion
        
        #region TOP
        m_TopObj = transform.Find("BGI/Top").gameObject;
        m_StageTitleBGISprite = transform.Find("BGI/Top/TitleBox").GetComponent<UISprite>();
        m_Btn_GameExit = transform.Find("BGI/Top/TopMenu/Button_GameExit").GetComponent<UIButton>();
        m_StageTitle = transform.Find("BGI/Top/TopMenu/StageTitle").GetComponent<UILabel>();
        m_Score = transform.Find("BGI/Top/TopMenu/Score").GetComponent<UILabel>();

        #region Stage
        m_Anchor_TM = transform.Find("Anchor_TM").transform;
        m_StarObj = transform.Find("Anchor_TM/StarPanel").gameObject;
        // GetComponentsInChildren lists a sprite on StarPanel itself before those of its children,
        // and the copy below skips index 0. With 4 sprites found, m_StarArr holds 3, and finding
        // none gives a negative array size.
        UISprite[] _starArr = m_StarObj.transform.GetComponentsInChildren<UISprite>();
        m_StarArr = new UISprite[_starArr.Length - 1];
        for (int i = 0; i < m_StarArr.Length; i++) { m_StarArr[i] = _starArr[i + 1]; }
        m_Score_TimerBoxObj = transform.Find("Anchor_TM/TimerPanel/Score_TimerBox").gameObject;
        m_TimerBoxObj = transform.Find("Anchor_TM/TimerPanel/TimerBox").gameObject;
        // The labels are in hierarchy order, and SetTimer writes one digit to each in that order.
        m_TimerLabelArr = transform.Find("Anchor_TM/TimerPanel").GetComponentsInChildren<UILabel>();
        #endregion
        #endregion

        #region Middle
        m_MiddleObj = transform.Find("Anchor_TM/Middle").gameObject;
        m_CharacterObj = transform.Find("Anchor_TM/Middle/Character").gameObject;

        m_MissonPanelObj = transform.Find("Anchor_TM/MissonPanel").gameObject;
        m_MissonTargerScore = m_MissonPanelObj.transform.Find("TargetScore").GetComponent<UILabel>();
        m_MissonScoreTS = m_MissonTargerScore.GetComponent<TweenScale>();
        m_MissonScoreTC = m_MissonTargerScore.GetComponent<TweenColor>();
        m_m_MissonTargerScore_ClearObj = m_MissonPanelObj.transform.Find("TargetScore_Clear").gameObject;

        m_TargetCardListObj = transform.Find("Anchor_TM/MissonPanel/IconList").gameObject;
        m_TargetCardCountObj = transform.Find("Anchor_TM/MissonPanel/IconCount").gameObject;

        m_MissonTargerCard = m_TargetCardCountObj.transform.Find("Icon").GetComponent<UISprite>();
        m_MissonTargerCardCount = m_TargetCardCountObj.transform.Find("Count").GetComponent<UILabel>();
        m_TargerCardCountTS = m_MissonTargerCardCount.GetComponent<TweenScale>();
        m_TargerCardCountTC = m_MissonTargerCardCount.GetComponent<TweenColor>();

        // Unlike the star and hammer arrays, nothing is skipped here, so a sprite on IconList
        // itself would be counted as a card icon.
        m_TargetCardArr = m_TargetCardListObj.transform.GetComponentsInChildren<UISprite>();
        m_MissonIcon_ClearObj = transform.Find("Anchor_TM/MissonPanel/Icon_Clear").gameObject;

        m_ScoreCompleteObj = transform.Find("Anchor_TM/MissonPanel/ScoreComplete").gameObject;
        m_CardCompleteObj = transform.Find("Anchor_TM/MissonPanel/CardComplete").gameObject;

        m_TyphonPanelObj = transform.Find("Anchor_TM/Middle/TyphonPanel").gameObject;
        m_TyphonBar = m_TyphonPanelObj.transform.Find("Gauge").GetComponent<UISlider>();

        m_ItemHammerPanelObj = transform.Find("Anchor_TM/Middle/ItemHammerPanel").gameObject;
        UISprite[] _hammerArr = m_ItemHammerPanelObj.transform.GetComponentsInChildren<UISprite>();

        // As with the stars, the first sprite found under the hammer panel is dropped.
        m_ItemHammerArr = new UISprite[_hammerArr.Length - 1];
        for (int i = 0; i < m_ItemHammerArr.Length; i++) { m_ItemHammerArr[i] = _hammerArr[i + 1]; }
        #endregion

        #region ItemClock
        m_ItemClockPanelObj = transform.Find("Anchor_TM/ItemClockPanel").gameObject;
        m_ItemClockAnimator = m_ItemClockPanelObj.transform.Find("ClockIcon").GetComponent<Animator>();
        m_ItemClockEffect = m_ItemClockPanelObj.transform.Find("ClockIcon/TouchEffect").GetComponent<ParticleSystem>();

        // Exactly five clock sprites, named ItemClock_1 to ItemClock_5, are filled into slots 0 to
        // 4.
        m_ItemClockArr = new UISprite[5];
        for (int i = 0; i < m_ItemClockArr.Length; i++)
        {
            m_ItemClockArr[i] = m_ItemClockPanelObj.transform.Find(string.Format("ItemClock_{0}", i + 1)).GetComponent<UISprite>();
        }
        // The button sits on the clock panel object itself, found by the same path as
        // m_ItemClockPanelObj.
        m_Btn_ClockItem = transform.Find("Anchor_TM/ItemClockPanel").GetComponent<UIButton>();
        #endregion
    }

    private void InitScripts()
    {
        // Registers the exit button with this object and the method name Button_GameExit.
        GL.Inst.InstallButtonMsg(m_Btn_GameExit.gameObject, gameObject, "Button_GameExit");
        // Stage mode shows chapter and stage joined by a dash, e.g. chapter 2 stage 5 gives "2-5".
        // Score mode leaves the title empty, and SetUI hides it there.
        m_StageTitle.text = GL.Inst.m_ScoreMode ? string.Empty : m_Stage.StageInfo.chpater + "-" + m_Stage.StageInfo.stage;

        m_TyphonBar.value = 0f;

        m_ScoreCompleteObj.SetActive(false);
        m_CardCompleteObj.SetActive(false);
        m_MissonIcon_ClearObj.SetActive(false);

        // Item icons start from the saved hammer and clock counts; later changes are only made
        // through the Item_ methods.
        ItemSetting(GL.Inst.LocalDataMgr.m_Item.Hammer, GL.Inst.LocalDataMgr.m_Item.Clock);

        m_Btn_ClockItem.tweenTarget = null;
        // A tap on the clock panel is routed to Button_ClickItem.
        GL.Inst.InstallButtonMsg(m_Btn_ClockItem.gameObject, gameObject, "Button_ClickItem");

        // These tweens stay off until C_SetMissonTargetScore or MissonTargerCardCount enables and
        // replays them.
        m_MissonScoreTS.enabled = false;
        m_MissonScoreTC.enabled = false;
        m_m_MissonTargerScore_ClearObj.SetActive(false);
        m_TargerCardCountTS.enabled = false;
        m_TargerCardCountTC.enabled = false;
    }

    private void SetUI()
    {
        // Score mode uses the score background and score timer box and hides everything
        // stage-only: title, stars, character, mission, gauge and both item panels.
        if (GL.Inst.m_ScoreMode)
        {
            m_ScoreBGIObj.SetActive(true);
            m_StageBGIObj.SetActive(false);
            m_Score_TimerBoxObj.SetActive(true);
            m_TimerBoxObj.SetActive(false);
            m_StageTitle.gameObject.SetActive(false);
            m_StarObj.SetActive(false);
            m_CharacterObj.SetActive(false);
            m_MissonPanelObj.SetActive(false);
            m_TyphonPanelObj.SetActive(false);
            m_ItemHammerPanelObj.SetActive(false);
            m_ItemClockPanelObj.SetActive(false);
        }
        else
        {
            m_ScoreBGIObj.SetActive(false);
            m_StageBGIObj.SetActive(true);
            m_Score_TimerBoxObj.SetActive(false);
            m_TimerBoxObj.SetActive(true);

            // Sets a first icon from the stage's cardTarget value; SetMissonTargetCard later
            // overwrites it with an IconCard_ name.
            m_MissonTargerCard.spriteName = m_Stage.StageInfo.cardTarget.ToString();
        }

        Vector3 _position = Vector3.zero;
        #region BGI
        _position = m_ScoreBGIObj.transform.localPosition;
        // The UI origin is the screen centre, so the bottom edge is at minus half the height. With
        // a height of 1280 and a card box 200 high, the score background goes to -640 + 200 - 20 =
        // -460.
        _position.y = (GL.Inst.UICameraScreenSize.y * 0.5f * -1) + m_CardBoxSprite.height - 20;
        m_ScoreBGIObj.transform.localPosition = _position;

        _position = m_CardBoxSprite.transform.localPosition;
        // The card box is placed on the bottom edge, e.g. -640 for a height of 1280.
        _position.y = (GL.Inst.UICameraScreenSize.y * 0.5f) * -1;
        m_CardBoxSprite.transform.localPosition = _position;
        #endregion

        #region TOP
        _position = m_TopObj.transform.localPosition;
        // The top bar sits half a title box below the top edge, e.g. 640 - 100 * 0.5 = 590 for a
        // 100-high title box.
        _position.y = (GL.Inst.UICameraScreenSize.y * 0.5f) - (m_StageTitleBGISprite.height * 0.5f);
        m_TopObj.transform.localPosition = _position;        
        m_StageTitleBGISprite.spriteName = GL.Inst.m_ScoreMode ? "ScoreTitle" : "StageTitle";
        #endregion

        #region Middle
        _position = m_MiddleObj.transform.localPosition;
        // The middle block sits at y 0 when ScreenReSize is set and at y 40 otherwise.
        _position.y = GL.Inst.ScreenReSize ? 0f : 40f;
        m_MiddleObj.transform.localPosition = _position;

        #endregion

        #region 9:19.5
        // Only on the 9:19.5 ratio is the whole Anchor_TM group moved to y -45.
        if (GL.Inst.ScreenRatioInfo == GL.ScreenRatio.R_9__19_5) 
        {
            _position = m_Anchor_TM.transform.localPosition;
            _position.y = -45;
            m_Anchor_TM.transform.localPosition = _position;
        }
        #endregion
    }
    #endregion
    
    #region Coroutine
    /// <summary>
    /// Turns the three clouds on one at a time, seven seconds apart. After the last one the
    /// coroutine still waits once before it ends.
    /// </summary>
    IEnumerator C_CloudStart()
    {
        int i = 0;
        while (i < m_CloudObjArr.Length)
        {
            m_CloudObjArr[i].SetActive(true);
            yield return new WaitForSeconds(7);
            i++;
        }
    }
    #endregion

    #region Score
    /// <summary>
    /// Always stores the new target, updates the mission remaining score with the same effect flag,
    /// and reports the score to LoginMgr on every call, animated or not.
    /// </summary>
    public void SetScore(int _score, bool _effect = true)
    {
        if (_effect)
        {
            m_Score_Value = _score;
            // The counter is started and stopped by name so that a new score cancels a running
            // count and only one runs at a time.
            StopCoroutine("C_SetScore");
            StartCoroutine("C_SetScore");
        }
        else
        {
            m_Score_Value = _score;
            m_Score.text = _score.ToString();
        }
        SetMissonTargetScore(_score, _effect);
        GL.Inst.LoginMgr.Report_Score(_score, null);
    }

    /// <summary>
    /// Counts the label from its current text toward m_Score_Value. Each frame it moves distance *
    /// deltaTime / 0.2, so the whole gap takes about 0.2 seconds. From 100 to 300 at 60 fps, that
    /// is about 16.7 per frame over about 12 frames, and the exact target is written at the end.
    /// </summary>
    private IEnumerator C_SetScore()
    {
        // An empty label counts as 0. The label is only ever written with whole numbers, which
        // float.Parse reads back.
        float prevValue = float.Parse(m_Score.text == string.Empty ? "0" : m_Score.text);
        float distance = Abs(prevValue - m_Score_Value);
        float limitTime = m_Score_During;

        while (true)
        {
            yield return null;

            float dis = distance * (Time.deltaTime / m_Score_During);
            prevValue = GetMovedValue(prevValue, m_Score_Value, dis);
            m_Score.text = ((int)prevValue).ToString();

            // The check comes before the decrement, so the loop runs one more frame after the 0.2
            // seconds are used up.
            if (limitTime < 0)
                break;

            limitTime -= Time.deltaTime;
        }
        m_Score.text = ((int)m_Score_Value).ToString();
    }

    private float Abs(float _value)
    {
        return _value > 0 ? _value : -_value;
    }

    /// <summary>
    /// Steps from _start toward _end by _distance without passing it. For example, 10 toward 12 by
    /// 5 gives 12, and 10 toward 0 by 3 gives 7.
    /// </summary>
    private float GetMovedValue(float _start, float _end, float _distance)
    {
        if (_start == _end) { return _end; }

        float _return;

        float dis = Abs(_start - _end);
        if (dis < _distance)
        {
            _return = _end;
        }
        else
        {
            bool isStartLow = _start < _end;
            _return = isStartLow ? _start + _distance : _start - _distance;
        }

        return _return;
    }
    #endregion

    #region StarCount
    /// <summary>
    /// Star i is enabled only when i is less than _starCount. With 3 stars, a count of 2 shows
    /// stars 0 and 1; 0 or less hides all, and more than 3 shows all.
    /// </summary>
    public void SetStarCount(int _starCount)
    {
        for (int i = m_StarArr.Length - 1; i >= 0; i--) {
            if (_starCount - 1 >= i)
                m_StarArr[i].enabled = true;
            else
                m_StarArr[i].enabled = false;
        }
    }
    #endregion

    #region PerPenalty
    public void SetPerPenalty(float _value)
    {
        if (m_TyphonBar == null) { return; }
        m_TyphonBar.value = _value;
    }
    #endregion

    #region Timer
    /// <summary>
    /// Splits seconds into two-digit minutes and seconds, e.g. 125 gives 2 and 5, so "0205". Label
    /// i receives character i of that string.
    /// </summary>
    public void SetTimer(int _timer)
    {
        int minute = _timer / 60;
        int second = _timer % 60;
        string timeString = string.Format("{0:D2}", minute) + string.Format("{0:D2}", second);
        char[] charArray = timeString.ToCharArray();

        for (int i = 0; i < m_TimerLabelArr.Length; i++)
        {
            m_TimerLabelArr[i].text = charArray[i].ToString();
        }
    }
    #endregion

    #region Misssion
    /// <summary>
    /// A call with one argument resolves to this overload, not the (int, bool) one, because C#
    /// prefers the candidate that needs no default value. It sets the goal and shows it in full as
    /// the remaining amount.
    /// </summary>
    public void SetMissonTargetScore(int _targetScore)
    {
        m_MissonTargerScore.text = _targetScore.ToString();
        m_TargetScore_Value = _targetScore;
        m_TargetScore = _targetScore;
    }

    /// <summary>
    /// Maps the card value to its icon sprite name. A value not listed keeps the previous name,
    /// which starts empty.
    /// </summary>
    public void SetMissonTargetCard(Card _card, int _targetCardCount)
    {
        m_TargetCardCount = _targetCardCount;

        switch (_card)
        {
            case Card.c2: { m_TargetCardName = "IconCard_2"; } break;
            case Card.c4: { m_TargetCardName = "IconCard_4"; } break;
            case Card.c8: { m_TargetCardName = "IconCard_8"; } break;
            case Card.c16: { m_TargetCardName = "IconCard_16"; } break;
            case Card.c32: { m_TargetCardName = "IconCard_32"; } break;
            case Card.c64: { m_TargetCardName = "IconCard_64"; } break;
            case Card.c128: { m_TargetCardName = "IconCard_128"; } break;
            case Card.c256: { m_TargetCardName = "IconCard_256"; } break;
            case Card.c512: { m_TargetCardName = "IconCard_512"; } break;
            case Card.c1024: { m_TargetCardName = "IconCard_1024"; } break;
            case Card.c2048: { m_TargetCardName = "IconCard_2048"; } break;
            default: break;
        }

        // Every list icon gets the same sprite; MissonTargerCardList then decides how many of them
        // are visible.
        for (int i = 0; i < m_TargetCardArr.Length; i++) { m_TargetCardArr[i].spriteName = m_TargetCardName; }
        m_MissonTargerCard.spriteName = m_TargetCardName;
        MissonTargerCard(_targetCardCount);
    }

    public void SetTyphonBar(int _value)
    {
        if (m_TyphonBar == null) { return; }
        m_TyphonBar.value = _value; 
    }

    #endregion

    #region ResultShow

    /// <summary>
    /// Chooses how the end of a stage is presented. Score mode ignores _gameResult and always shows
    /// a Clear popup, then checks for a rank upload.
    /// </summary>
    public void ResultShowCtrl(bool _scoreMode, GameResult _gameResult, bool _msg_ChapterClear, bool _reTry)
    {
        if (_scoreMode)
        {
            ShowResultPopup(GameResult.Clear, false, false);
            StartCoroutine(ShowRankUploadPopup());
        }
        else
        {
            // Finish visual novel id of the stage currently selected by the saved chapter and
            // stage indexes.
            int _tmpFinishvnID = GL.Inst.LocalDataMgr.m_StageInfo.chapter[GL.Inst.LocalDataMgr.m_StageInfo.indexChapter].stage[GL.Inst.LocalDataMgr.m_StageInfo.indexStage].finishVNID;
            // On a clear, when GetTutorialOpenCheck is false for that id, the popup data is stored
            // in LocalDataMgr and the visual novel scene is loaded instead of opening the popup
            // here.
            if(!GL.Inst.LocalDataMgr.m_StageInfo.GetTutorialOpenCheck(_tmpFinishvnID) && _gameResult == GameResult.Clear)
            {
                GL.Inst.LocalDataMgr.m_GameResultPopupInfo.m_StarCount = m_Stage.StarCount;
                GL.Inst.LocalDataMgr.m_GameResultPopupInfo.m_Score = m_Stage.BindGame.score;
                GL.Inst.LocalDataMgr.m_GameResultPopupInfo.m_PlayingTime = m_Stage.PlayingTime;
                GL.Inst.LocalDataMgr.m_GameResultPopupInfo.m_PopupType = _gameResult;
                GL.Inst.LocalDataMgr.m_GameResultPopupInfo.m_Msg_ChapterClear = _msg_ChapterClear;
                GL.Inst.LocalDataMgr.m_GameResultPopupInfo.m_vnID = m_Stage.StageInfo.rewardVNID;
                GL.Inst.LocalDataMgr.m_GameResultPopupInfo.m_chapterNumber = m_Stage.StageInfo.chpater;
                GL.Inst.LocalDataMgr.m_GameResultPopupInfo.m_stageNumber = m_Stage.StageInfo.stage;
                GL.Inst.LocalDataMgr.m_GameResultPopupInfo.m_luckyChanceCheck = m_Stage.luckyChanceCheck;
                GL.Inst.LocalDataMgr.m_GameResultPopupInfo.m_ReTry = _reTry;
                FinishVNSceneEnter(_tmpFinishvnID);
            } else
            {
                ShowResultPopup(_gameResult, _msg_ChapterClear, _reTry);
            }
        }
    }

    /// <summary>
    /// Stores the result before opening the popup, because the popup's button callback reads
    /// m_GameResult to interpret the choice.
    /// </summary>
    private void ShowResultPopup(GameResult _gameResult, bool _msg_ChapterClear, bool _reTry)
    {
        m_GameResult = _gameResult;
        GameResultPopup _resultPopup = GL.Inst.PopupMgr.ShowPopup<GameResultPopup>();
        _resultPopup.m_StarCount = m_Stage.StarCount;
        _resultPopup.m_Score = m_Stage.BindGame.score;
        _resultPopup.m_PlayingTime = m_Stage.PlayingTime;
        _resultPopup.PopupType = _gameResult;
        _resultPopup.m_Msg_ChapterClear = _msg_ChapterClear;
        _resultPopup.ButtonCallBack = ResultPopupAction;
        _resultPopup.vnID = m_Stage.StageInfo.rewardVNID;
        _resultPopup.m_Orpheus_StageScene = m_Orpheus_StageScene;
        _resultPopup.chapterNumber = m_Stage.StageInfo.chpater;
        _resultPopup.stageNumber = m_Stage.StageInfo.stage;
        _resultPopup.luckyChanceCheck = m_Stage.luckyChanceCheck;
        _resultPopup.m_ReTry = _reTry;
    }

    /// <summary>
    /// Waits one frame after the result popup request. The upload popup then opens only if the
    /// score is strictly above both GuideLinePoint and RankedMyPoint.
    /// </summary>
    private IEnumerator ShowRankUploadPopup()
    {
        yield return null;

        if (m_Stage.BindGame.score > GL.Inst.RankMgr.GuideLinePoint && m_Stage.BindGame.score > GL.Inst.RankMgr.RankedMyPoint)
        {
            RankUploadPopup _rankUploadPopup = GL.Inst.PopupMgr.ShowPopup<RankUploadPopup>();
            _rankUploadPopup.Score = m_Stage.BindGame.score;
            _rankUploadPopup.EndTime = m_Stage.EndTime;
        }
    }

    #endregion

    #region ButtonEvent
    public void Button_GameExit()
    {
        // Leaves to the main scene; the false argument here differs from replay, which passes
        // true.
        m_Orpheus_StageScene.LaunchNextScene(GLEnum.SceneType.Orpheus_Main, false);
    }

    /// <summary>
    /// Maps a popup button index to an action, depending on the result. For 0, Clear and Failed
    /// exit and LuckyChance continues. For 1, Clear replays or goes to the next stage, Failed
    /// replays, and LuckyChance exits. For 2, only Clear acts. Any other index does nothing.
    /// </summary>
    public void ResultPopupAction(int _choice)
    {
        switch (_choice)
        {
            case 0:
                {
                    if (m_GameResult == GameResult.Clear || m_GameResult == GameResult.Failed)
                        Button_GameExit();
                    else if (m_GameResult == GameResult.LuckyChance)
                        Button_ContinueGame();
                }
                break;
            case 1:
                {
                    if (m_GameResult == GameResult.Clear)
                    {
                        // Score mode has no next stage, so a clear there always means replaying.
                        if (GL.Inst.m_ScoreMode)
                        {
                            Button_GameRePlay();
                        }
                        else
                        {
                            // When the stage was played as a retry, a clear replays it instead of
                            // moving on.
                            if (m_Stage.m_ReTry)
                                Button_GameRePlay();
                            else
                                Button_GameNext();
                        }
                    }
                    else if (m_GameResult == GameResult.Failed)
                        Button_GameRePlay();
                    else if (m_GameResult == GameResult.LuckyChance)
                        Button_GameExit();
                }
                break;
            case 2:
                {
                    if (m_GameResult == GameResult.Clear)
                        Button_VNOpen();
                }
                break;
        }
    }

    public void Button_GameRePlay()
    {
        m_Orpheus_StageScene.LaunchNextScene(GLEnum.SceneType.Orpheus_Stage, true);
    }
    /// <summary>
    /// SetNextStageIndex moves the saved indexes to the next stage and returns true, or returns
    /// false when there is none, and then this exits to the main scene.
    /// </summary>
    public void Button_GameNext()
    {
        if (GL.Inst.LocalDataMgr.m_StageInfo.SetNextStageIndex())
        {
            // A positive tutorial id for the new stage means the tutorial visual novel is entered
            // before that stage.
            int tutorialVNID = GL.Inst.LocalDataMgr.m_StageInfo.chapter[GL.Inst.LocalDataMgr.m_StageInfo.indexChapter].stage[GL.Inst.LocalDataMgr.m_StageInfo.indexStage].tutorialVNID;

            // 튜토리얼 진행
            if (tutorialVNID > 0)
                m_Orpheus_StageScene.VNSceneEnter(tutorialVNID);
            else
                m_Orpheus_StageScene.StageSceneEnter();
        }
        else Button_GameExit();
    }

    public void Button_VNOpen()
    {
    }
    public void Button_ContinueGame()
    {
        // Passes the lucky chance continue on to the stage.
        m_Stage.LuckyChance_ContinueGame();
    }

    private void VideoAdCallback() 
    {
    }

    /// <summary>
    /// Only forwards to the stage; the clock icons change only when Item_Clock is called.
    /// </summary>
    public void Button_ClickItem()
    {
        m_Stage.TimePluse();
    }

    /// <summary>
    /// Reveals one more clock icon through Item_AddShow_Clock.
    /// </summary>
    public void Envent_Add_Click() //아이템 드로우 될때 클릭 실행될 이벤트 
    {
        Item_AddShow_Clock();
    }
    #endregion

    #region Message
    /// <summary>
    /// Restarts the countdown from the beginning.
    /// </summary>
    public void MessageCount()
    {
        StopCoroutine("C_MessageCount");
        StartCoroutine(C_MessageCount());
    }

    /// <summary>
    /// Waits 1 second, shows 3, 2 and 1 at 0.7 second steps with a tick sound, then shows the start
    /// sprite for 0.7 seconds before starting play, about 3.8 seconds in all. The start sprite is
    /// left visible.
    /// </summary>
    IEnumerator C_MessageCount()
    {
        // Without the count tween the countdown ends here, and PlayGame is never called from it.
        if (m_CountTS == null) { yield break; }
        
        int i = 3;

        yield return new WaitForSeconds(1f);

        // 현재 스프라이트 생김
        m_CountObj.SetActive(true);

        while (i > 0)
        {
            m_CountSprite.spriteName = string.Format("Start_{0}", i);
            // Resetting before PlayForward makes each digit pop in again from the tween's start.
            m_CountTS.ResetToBeginning();
            m_CountTS.PlayForward();
            GL.Inst.SoundMgr.PlaySceneSound(GLEnum.SoundPlayType.OneShot, "EFM_Count");
            i--;
            yield return new WaitForSeconds(0.7f);
        }

        m_CountObj.SetActive(false);
        m_CountStartObj.SetActive(true);
        GL.Inst.SoundMgr.PlaySceneSound(GLEnum.SoundPlayType.OneShot, "EFM_CountStart");
        yield return new WaitForSeconds(0.7f);

        //게임을 시작할때
        m_Stage.PlayGame(true);
    }
    #endregion

    #region Item
    /// <summary>
    /// Icon i is shown only while the count is greater than i. For example, 2 hammers show icons 0
    /// and 1 and hide the rest, and counts above the array length show all.
    /// </summary>
    private void ItemSetting(int _hammerCount, int _clockCount)
    {
        hammerCount = _hammerCount;
        clockCount = _clockCount;

        for (int i = 0; i < m_ItemHammerArr.Length; i++)
        {
            if (hammerCount > i)
            {
                m_ItemHammerArr[i].enabled = true;
            }
            else
            {
                m_ItemHammerArr[i].enabled = false;
            }
        }

        for (int i = 0; i < m_ItemClockArr.Length; i++)
        {
            if (clockCount > i)
            {
                m_ItemClockArr[i].enabled = true;
            }
            else
            {
                m_ItemClockArr[i].enabled = false;
            }
        }
    }

    public void Item_Hammer()
    {
        // A call at zero returns without changing hammerCount.
        if (hammerCount <= 0) { return; }
        // After the decrement the count is the index of the last visible icon, so 3 hammers hide
        // icon 2.
        hammerCount--;
        m_ItemHammerArr[hammerCount].enabled = false;
    }

    /// <summary>
    /// Does nothing at zero. Otherwise it uses one clock, fires the TimePlus animation and hides
    /// the last visible clock icon.
    /// </summary>
    public void Item_Clock()
    {
        if (clockCount <= 0) { return; }
        clockCount--;
        m_ItemClockAnimator.SetTrigger("TimePlus");

        // Stopping first makes a repeated use restart the particle effect from its beginning.
        if (m_ItemClockEffect.isPlaying) { m_ItemClockEffect.Stop(); }
        m_ItemClockEffect.Play();

        m_ItemClockArr[clockCount].enabled = false;
    }

    /// <summary>
    /// Shows the icon at index hammerCount and then counts it. A call that would pass 10 is
    /// ignored.
    /// </summary>
    public void Item_AddShow_Hammer()
    {
        if (hammerCount + 1 > 10)
            return;

        m_ItemHammerArr[hammerCount].enabled = true;
        hammerCount += 1;
    }

    public void Item_AddShow_Clock()
    {
        // Five is the number of clock sprites found in FindGameObjects, so index clockCount stays
        // within 0 to 4.
        if (clockCount + 1 > 5)
            return;

        m_ItemClockArr[clockCount].enabled = true;
        clockCount += 1;
    }
    #endregion

    #region Misson

    /// <summary>
    /// Switches between the number display and the icon list at a threshold of 3. At 0 or below,
    /// the list shown is empty, the complete mark appears, and after a short delay both displays
    /// give way to the clear icon.
    /// </summary>
    public void MissonTargerCard(int _targetCardCount)
    {
        m_TargetCardCount = _targetCardCount;

        //true : Count, false : List
        if (m_TargetCardCount > 3)
            MissonTargerCardCount();
        else
            MissonTargerCardList();

        if (m_TargetCardCount <= 0)
        {
            m_CardCompleteObj.SetActive(true);
            StartCoroutine(C_MissonTargerCard_Clear());
        }
    }

    /// <summary>
    /// Runs 0.07 seconds after the complete mark appears, then hides both card displays and shows
    /// the clear icon.
    /// </summary>
    private IEnumerator C_MissonTargerCard_Clear()
    {
        // 약간 지연
        yield return new WaitForSeconds(0.07f);

        m_TargetCardCountObj.SetActive(false);
        m_TargetCardListObj.SetActive(false);
        m_MissonIcon_ClearObj.SetActive(true);
    }

    /// <summary>
    /// Icon i is active only when i is less than the remaining count, e.g. 2 shows icons 0 and 1.
    /// </summary>
    private void MissonTargerCardList()
    {
        m_TargetCardCountObj.SetActive(false);
        m_TargetCardListObj.SetActive(true);

        for (int i = 0; i < m_TargetCardArr.Length; i++)
        {
            if (m_TargetCardCount - 1 >= i)
                m_TargetCardArr[i].gameObject.SetActive(true);
            else
                m_TargetCardArr[i].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Every refresh of the number replays the scale and colour tweens from their start, so each
    /// change visibly pulses.
    /// </summary>
    private void MissonTargerCardCount()
    {
        m_TargetCardCountObj.SetActive(true);
        m_TargetCardListObj.SetActive(false);
        m_TargerCardCountTS.ResetToBeginning();
        m_TargerCardCountTS.enabled = true;
        m_TargerCardCountTS.PlayForward();

        m_TargerCardCountTC.ResetToBeginning();
        m_TargerCardCountTC.enabled = true;
        m_TargerCardCountTC.PlayForward();

        m_MissonTargerCardCount.text = m_TargetCardCount.ToString();
    }
    #endregion

    #region Missons
    public void MissonTargerScoreComplete()
    {
        m_ScoreCompleteObj.SetActive(true);
    }
    #endregion

    #region Misssons_Score
    /// <summary>
    /// Remaining score is the goal minus the score, floored at 0. For example, a goal of 5000 with
    /// a score of 3200 shows 1800, and a score of 6000 shows 0. The flag picks a counted or an
    /// instant update.
    /// </summary>
    public void SetMissonTargetScore(int _score, bool _effect = true)
    {
        if (_effect)
        {
            m_TargetScore_Value = m_TargetScore - _score;
            if (m_TargetScore_Value < 0) { m_TargetScore_Value = 0; }
            StopCoroutine("C_SetMissonTargetScore");
            StartCoroutine("C_SetMissonTargetScore");
        }
        else
        {
            m_TargetScore_Value = m_TargetScore - _score;
            if (m_TargetScore_Value < 0) { m_TargetScore_Value = 0; }
            m_MissonTargerScore.text = m_TargetScore_Value.ToString();
        }
    }

    /// <summary>
    /// Counts the remaining-score label like C_SetScore. It starts the pulse tweens only when the
    /// value actually changes and the scale tween is not already enabled.
    /// </summary>
    private IEnumerator C_SetMissonTargetScore()
    {
        float prevValue = float.Parse(m_MissonTargerScore.text == string.Empty ? "0" : m_MissonTargerScore.text);
        float distance = Abs(prevValue - m_TargetScore_Value);
        float limitTime = m_Score_During;

        if (distance > 0f && m_MissonScoreTS.enabled == false)
        {
            m_MissonScoreTS.ResetToBeginning();
            m_MissonScoreTS.enabled = true;
            m_MissonScoreTS.PlayForward();

            m_MissonScoreTC.ResetToBeginning();
            m_MissonScoreTC.enabled = true;
            m_MissonScoreTC.PlayForward();
        }

        while (true)
        {
            yield return null;

            float dis = distance * (Time.deltaTime / m_Score_During);
            prevValue = GetMovedValue(prevValue, m_TargetScore_Value, dis);
            m_MissonTargerScore.text = ((int)prevValue).ToString();

            if (limitTime < 0)
                break;

            limitTime -= Time.deltaTime;
        }

        // The exact remaining value is written last, so float steps never leave the label off by a
        // fraction.
        m_MissonTargerScore.text = ((int)m_TargetScore_Value).ToString();

        // When nothing remains, after 0.07 seconds the clear object replaces the number.
        if (m_TargetScore_Value <= 0)
        {
            yield return new WaitForSeconds(0.07f);
            m_m_MissonTargerScore_ClearObj.SetActive(true);
            m_MissonTargerScore.enabled = false;
        }
    }
    #endregion

    #region TimerEffect
    /// <summary>
    /// Starts a 0.2 second count of the timer display from _fromTimer to _toTimer, run one frame at
    /// a time by Update. For example, 30 to 40 has a distance of 10.
    /// </summary>
    public void TimeUpEffect(int _fromTimer, int _toTimer)
    {
        m_Timer_Value = _toTimer;

        timerPrevValue = _fromTimer;
        timerDistance = Abs(timerPrevValue - m_Timer_Value);
        timerLimitTime = m_Timer_During;

        isTimeUpEffect = true;
    }
    
    /// <summary>
    /// Called each frame while isTimeUpEffect is set. Each frame moves the shown value by
    /// timerDistance * deltaTime / 0.2, the same stepping as the score counter.
    /// </summary>
    public void Update_TimeUpEffect()
    {
        float dis = timerDistance * (Time.deltaTime / m_Timer_During);
        // This animates toward m_Timer_Value and writes to the timer labels.
        timerPrevValue = GetMovedValue(timerPrevValue, m_Timer_Value, dis);
        SetTimer((int)timerPrevValue);

        // As in C_SetScore, the flag clears only on the first frame after the time window is used
        // up.
        if (timerLimitTime < 0)
            isTimeUpEffect = false;

        timerLimitTime -= Time.deltaTime;
    }
    #endregion

    #region SceneEnter
    /// <summary>
    /// Both entry points set the visual novel mode before loading, so the scene that loads the data
    /// knows whether it is a tutorial or a finish story.
    /// </summary>
    public void TutorialVNSceneEnter(int _visualNovelID)
    {
        GL.Inst.m_GameVNMode = GLEnum.GameVNMode.TutorialVN;
        StartCoroutine(GetSceneData(_visualNovelID));
    }

    public void FinishVNSceneEnter(int _visualNovelID)
    {
        GL.Inst.m_GameVNMode = GLEnum.GameVNMode.FinishVN;
        StartCoroutine(GetSceneData(_visualNovelID));
    }

    /// <summary>
    /// Waits one frame, builds the data file name from the language text and id and its path from
    /// the platform, shows the loading popup, and then loads the data. The editor flag selects the
    /// overload that takes only the id.
    /// </summary>
    private IEnumerator GetSceneData(int _visualNovelID)
    {
        yield return null;
        string fileName = string.Format("VisualNovelJson_{0}_{1}", GL.Inst.LocalDataMgr.GetLanguageText(), _visualNovelID);
        string pathFileName = string.Format("JsonAssetBundles/VN_SceneData/{0}/{1}", LocalDataManager.GetPlatformText(), fileName);
        string bundleName = "vnSceneData_" + _visualNovelID + ".json";
        GL.Inst.ShowLoadingPopup();
        // Runs once the JSON text arrives. It parses the text, stores it in the visual novel data,
        // sets the current novel along with the current scene type, clears the log, and launches
        // the visual novel scene.
        System.Action<string> callback = (string _string) =>
        {
            LocalDataManager.VisualNovelSceneData _tmpVisualNovelData = JsonUtility.FromJson<LocalDataManager.VisualNovelSceneData>(_string);
            DM.Inst.VNDataMgr.GetVisualNovelData(_visualNovelID).ExtractVNSceneData(_tmpVisualNovelData);

            GL.Inst.SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal);
            DM.Inst.VNDataMgr.SetCurrVisualNovel(_visualNovelID, null, GL.Inst.SceneMgr.CurrSceneType);
            DM.Inst.VNDataMgr.ClearCurrVisualNovelLogData();

            GL.Inst.SceneMgr.CurrScene.LaunchNextScene(GLEnum.SceneType.VisualNovelScene, false);
        };

        if (GL.Inst.LocalDataMgr.isEditorC)
            GL.Inst.LocalDataMgr.VNBundleDataLoad(_visualNovelID, callback);
        else
            GL.Inst.LocalDataMgr.VNBundleDataLoad(pathFileName, bundleName, callback);
    }
    #endregion
}
