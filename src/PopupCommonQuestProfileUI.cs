/*
 * Drives one quest profile widget: it fills a portrait, ribbon, type label and name label from
 * m_UserQuestData, and while an ordered or rewarded non-daily quest is counting down it shows the
 * remaining time in place of the name. Awake caches the child objects, strips the local UIPanel
 * and draws the first state. Start adds a one-second SimpleTimer whose UpdateUI decides on each
 * tick whether a faster quarter-second timer should keep the countdown label fresh. When the
 * countdown ends, UpdateUI removes that timer, redraws the normal state and raises
 * m_ProgressTimerEndCallBack.
 */
using System;
using UnityEngine;

[AddComponentMenu("Project/Popup/Common/PopupCommonQuestProfileUI")]
public class PopupCommonQuestProfileUI : MonoBehaviour
{
	
	/// <summary>
	/// SetUIData and UpdateUIData return at once while this or its QuestData is null, so after
	/// assigning it call UpdateProfileUI to draw it.
	/// </summary>
	public UserQuestData m_UserQuestData;								// 퀘스트 정보
	/// <summary>
	/// Never called here; OnProfileClick only hands it on as the second argument of
	/// m_ProfileClickCallBack.
	/// </summary>
	public Action<UserQuestData, GLEnum.QuestProgressType> m_ProfileEndingCallBack;
	/// <summary>
	/// Gets the current quest and m_ProfileEndingCallBack on a portrait click; while null, clicks
	/// do nothing and play no sound.
	/// </summary>
	public Action<UserQuestData, Action<UserQuestData, GLEnum.QuestProgressType>> m_ProfileClickCallBack;
	/// <summary>
	/// Raised by UpdateUI after the normal redraw, which runs on every one-second tick that does
	/// not take the countdown return, so it can fire more than once.
	/// </summary>
	public Action m_ProgressTimerEndCallBack;
	
	private GameObject m_ProfileSpriteObj;								// 프로필 스프라이트 오브젝트
	private GameObject m_TimeIconSpriteObj;								// 타이머 아이콘 오브젝트
	private GameObject m_RibbonSpriteObj;								// 리본 스프라이트 오브젝트
	private GameObject m_ProfileNameLabelObj;							// 프로필 이름 라벨 오브젝트
	private GameObject m_TypeNameLabelObj;								// 스테이지/에피소드 라벨 오브젝트
	private GameObject m_MovieIconSpriteObj;							// 스토리보기여부 아이콘 오브젝트
	private GameObject m_ProfileFGSpriteObj;							// 전경 스프라이트 오브젝트
	
	private UISprite m_ProfileSprite;									// 프로필 스프라이트
	private UISprite m_TimeIconSprite;									// 타이머 아이콘
	private UISprite m_RibbonSprite;									// 리본 스프라이트
	private UILabel m_ProfileNameLabel;									// 프로필 이름 라벨
	private UILabel m_TypeNameLabel;									// 스테이지/에피소드 라벨

	private UIAtlas m_ProfileAtlas;							// 프로필 스프라이트 아틀라스

	private SimpleTimer m_Timer;										// 남은시간 체크 타이머
	/// <summary>
	/// Added by UpdateUI only during a non-daily countdown and destroyed when the countdown ends;
	/// null means no countdown label is running.
	/// </summary>
	private SimpleTimer m_TimeLabelUpdateTimer;							// 초단위 체크 타이머
	/// <summary>
	/// Four label refreshes for each one-second UpdateUI tick.
	/// </summary>
	private const float TIMELABEL_UPDATE_INTERVAL = 0.25f;				// 초단위 갱신 간격

	void Awake()
	{
		m_TimeLabelUpdateTimer = null;
		
		// Order matters, because InitScripts and SetUIData use the references that FindGameObject
		// caches.
		FindGameObject();
		InitScripts();
		SetUIData();
	}

	void Start()
	{
		if(m_Timer == null)
		{
			m_Timer = this.gameObject.AddComponent<SimpleTimer>();
			m_Timer.m_Interval = 1.0f;
			m_Timer.m_IgnoreTimeScale = false;
			m_Timer.m_CallBack = this.UpdateUI;
		}
	}

	void OnDestroy()
	{
	}

	/// <summary>
	/// Example: for an ordered Main quest that is time-progressive, the first tick adds the 0.25 s
	/// timer and returns; once IsTimeProgressive reads false, the next tick destroys that timer,
	/// shows the title again and calls m_ProgressTimerEndCallBack.
	/// </summary>
	void UpdateUI()
	{                
        if (m_UserQuestData != null && m_UserQuestData.QuestData != null)
        {
            if (m_UserQuestData.IsOrdered || m_UserQuestData.IsReward)
            {
                if (m_UserQuestData.IsTimeProgressive)
                {
                    // A daily quest that counts down gets no label timer, but it still returns
                    // below, so it gets neither the redraw nor the end callback.
                    if (m_UserQuestData.QuestData.QuestType != GLEnum.QuestType.Daily &&
                        m_TimeLabelUpdateTimer == null)
                    {
                        m_TimeLabelUpdateTimer = this.gameObject.AddComponent<SimpleTimer>();
                        m_TimeLabelUpdateTimer.m_Interval = TIMELABEL_UPDATE_INTERVAL;
                        m_TimeLabelUpdateTimer.m_IgnoreTimeScale = false;
                        m_TimeLabelUpdateTimer.m_CallBack = this.UpdateTimeData;
                    }
                    // Skipping UpdateUIData leaves the quarter-second timer as the only writer of
                    // the remaining time into the name label.
                    return;
                }
            }
        }
	    // DestroyImmediate removes the component at once, and clearing the field lets a later
	    // countdown create a new one.
	    if (m_TimeLabelUpdateTimer != null)
        {
            UnityEngine.Object.DestroyImmediate(m_TimeLabelUpdateTimer);
            m_TimeLabelUpdateTimer = null;
        }

        // Puts the mission title back over the last time string; without data it returns early,
        // but the callback below still fires.
        UpdateUIData();
		if (m_ProgressTimerEndCallBack != null)
		{
            m_ProgressTimerEndCallBack();
        }
    }

	/// <summary>
	/// Full redraw: SetUIData reapplies the sprites and type name, then UpdateUI settles the
	/// countdown timer at once instead of waiting for the next tick.
	/// </summary>
	public void UpdateProfileUI()
	{
		SetUIData();
        UpdateUI();
	}

	/// <summary>
	/// Refreshes only the name, the story icon and the time icon; the portrait, ribbon and type
	/// label stay as they are.
	/// </summary>
	public void UpdateProfileUIState()
	{
		UpdateUIData();
	}

	public void ShowProfilePopup(UserQuestData userQuestData, Action<UserQuestData, GLEnum.QuestProgressType> profileEndingCallBack)
	{
	}

	// 게임 오브젝트 찾기
	void FindGameObject()
	{
		// Every path must exist under this object, because Find returns null for a missing child
		// and reading .gameObject on it then throws.
		m_ProfileSpriteObj = this.transform.Find("ProfileSprite").gameObject;
		m_TimeIconSpriteObj = this.transform.Find("TimeIconSprite").gameObject;
		m_RibbonSpriteObj = this.transform.Find("RibbonSprite").gameObject;
		m_ProfileNameLabelObj = this.transform.Find("LabelOffset/NameLabel").gameObject;
		m_TypeNameLabelObj = this.transform.Find("LabelOffset/TypeLabel").gameObject;
		m_MovieIconSpriteObj = this.transform.Find("MovieIconSprite").gameObject;
		m_ProfileFGSpriteObj = this.transform.Find("ProfileFGSprite").gameObject;
		
		m_ProfileSprite = m_ProfileSpriteObj.GetComponent<UISprite>();
		m_RibbonSprite = m_RibbonSpriteObj.GetComponent<UISprite>();
		m_ProfileNameLabel = m_ProfileNameLabelObj.GetComponent<UILabel>();
		m_TypeNameLabel = m_TypeNameLabelObj.GetComponent<UILabel>();
		m_ProfileAtlas = GL.Inst.LoadResMgrQuestNBoardProfileAtlas();
		m_ProfileSprite.atlas = m_ProfileAtlas;
	}
	
	// 스크립트 초기화
	void InitScripts()
	{
		// Copies the container's layer down the widget; GetComponentsInChildren includes this
		// object but skips inactive children.
		if(this.transform.parent != null && this.gameObject.layer != this.transform.parent.gameObject.layer)
		{
			Transform[] children = this.GetComponentsInChildren<Transform>();
			foreach(Transform child in children)
			{
				child.gameObject.layer = this.transform.parent.gameObject.layer;
			}
		}
		
		// Removes this widget's own UIPanel, so its widgets fall under a panel higher in the
		// hierarchy.
		UnityEngine.Object.DestroyImmediate(this.GetComponent<UIPanel>());
		GL.Inst.InstallButtonMsg(m_ProfileSpriteObj, this.gameObject, "OnProfileClick");
	}

	// UI 데이터 설정
	void SetUIData()
	{
		// 퀘스트 정보가 없다면..
        if (m_UserQuestData == null || m_UserQuestData.QuestData == null)
            return;
        // 프로필 스프라이트
        string profileSpriteName = m_UserQuestData.QuestData.ProfileSprite;
		// A portrait name missing from the atlas falls back to the "Disable" sprite.
		m_ProfileSprite.spriteName = (GL.Inst.HasAtlasSprite(m_ProfileAtlas, profileSpriteName)) ? profileSpriteName : "Disable";  
		// 리본 스프라이트
		m_RibbonSprite.spriteName = SNConst.GetQuestProfileRibbonSpriteName(m_UserQuestData.QuestData.QuestType);
		// 퀘스트 타입 이름
		SetQuestTypeName();
		// 데이터 갱신
		UpdateUIData();
	}

	// 퀘스트 타입 이름 세팅
	void SetQuestTypeName()
	{
		// None and Shrine leave this empty, so the label they hide is also blanked.
		string localString = string.Empty;
		
		switch(m_UserQuestData.QuestData.QuestType)
		{
		case GLEnum.QuestType.Main:
			localString = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.QuestMain);
			break;
			
		case GLEnum.QuestType.Daily:
			localString = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.QuestDaily);
			break;
			
		case GLEnum.QuestType.CondNormal:
			localString = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.QuestCondNormal);
			break;
			
		case GLEnum.QuestType.CondSocial:
			localString = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.QuestCondSocial);
			break;
			
		case GLEnum.QuestType.CondCheck:
			localString = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.QuestCondCheck);
			break;
			
		case GLEnum.QuestType.Premium:
			localString = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.QuestCondPremium);
			break;

		case GLEnum.QuestType.None:
		case GLEnum.QuestType.Shrine:
			
			m_TypeNameLabelObj.SetActive(false);
			m_RibbonSpriteObj.SetActive(false);
			break;
			
		// Any type not listed above uses the CondNormal text.
		default:
			localString = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.QuestCondNormal);
			break;
		}

		m_TypeNameLabel.text = localString;
		m_TypeNameLabel.effectStyle = UILabel.Effect.Outline;
		m_TypeNameLabel.effectColor = CLConst.GetQuestTypeStringOutlineColor(m_UserQuestData.QuestData.QuestType);
	}
	
	// UI 데이터 갱신
	void UpdateUIData()
	{
		// 퀘스트 정보가 없다면..
		if(m_UserQuestData == null	||
		   m_UserQuestData.QuestData == null)
			return;
        // 숨기기
        m_TimeIconSpriteObj.SetActive(false);
		
		// 프로필 이름 라벨
		m_ProfileNameLabel.text = m_UserQuestData.MissionData.Title;
		
		// 스토리여부
		m_MovieIconSpriteObj.SetActive(m_UserQuestData.QuestData.QuestType != GLEnum.QuestType.Daily &&
									   m_UserQuestData.IsOrdered &&
									   m_UserQuestData.MissionData.HasVisualNovel);
		
		// 남은시간이 있는지..
		if(m_UserQuestData.QuestData.QuestType != GLEnum.QuestType.Daily       &&
		   (m_UserQuestData.IsOrdered || m_UserQuestData.IsReward) &&
		   m_UserQuestData.IsTimeProgressive)
		{
		    // Uses the same condition as the countdown case in UpdateUI, so the time is already
		    // shown before the quarter-second timer exists.
		    UpdateTimeData();
		}
	}

	// 남은시간 데이터 갱신
	void UpdateTimeData()
	{
		// 타이머 아이콘
		m_TimeIconSpriteObj.SetActive(true);
		// 프로필 이름 라벨
		m_ProfileNameLabel.text = StringUtil.GetBuildTimeString(GL.Inst.TimeMgr.GetTimeSpan(m_UserQuestData.RemainingSeconds));
	}

	// 프로필 클릭
	void OnProfileClick()
	{
	    if (m_ProfileClickCallBack != null)
		{
			GL.Inst.SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal);
			// The ending callback is passed along rather than called, so the receiver decides when
			// to report the quest's ending.
			m_ProfileClickCallBack(m_UserQuestData, m_ProfileEndingCallBack);
		}
	}
	
	public void ProfileFGSpriteObj_OnOff(bool _check)
	{
		m_ProfileFGSpriteObj.SetActive(_check);
	}
}
