/*
 * Runs one stage of a card-merging board game. It loads stage settings from GL.Inst.LocalDataMgr
 * and wires BindGame callbacks so that moves, merges and new blocks in the game logic become
 * sprite objects on a 4-wide grid. Mouse or touch swipes become DIRECTION values that are passed
 * to BindGame.Move. StageInit must run before Start, because Start reads m_StageUI and
 * m_StageInfo. While m_PlayingCheck is true, Update counts down the timer, awards stars and drops
 * penalty blocks. GameResult ends play, saves an improved star result and asks the UI to show the
 * outcome.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Utile.Enums;
/// <summary>
/// Stage 진행 game 정보를 관리
/// 동일 Stage 내에서 Retry 시
/// 이 Class 객체는 파괴 후 재생성하지는 않음
/// 
/// </summary>
public class Stage : MonoBehaviour
{
	#region Field
	/// <summary>
	/// UI the stage reports score, timer, stars and results to; assigned by StageInit, and Start
	/// dereferences it, so StageInit must come first.
	/// </summary>
	Orpheus_StageUI m_StageUI;
	/// <summary>
	/// Chapter and stage indices into LocalDataMgr's stage table; forced to 0,0 in score mode, and
	/// C_GameResult writes the star result back through them.
	/// </summary>
	int indexChapter, indexStage;
	/// <summary>
	/// Set on a clear to whether the stage already had a saved result above zero, then passed to
	/// ResultShowCtrl.
	/// </summary>
	bool reTry;
	[SerializeField]
	private Camera m_Camera;
	[SerializeField]
	private GameObject m_CardObjGroup;
	[SerializeField]
	private LocalDataManager.StageInfo.Stage m_StageInfo;
	const string SCENE_RES_PATH = "Prefabs/Orpheus_StageScene/";
	[SerializeField]
	private bool m_PlayingCheck;
	[SerializeField]
	private bool m_ScoreMode;
	public bool m_ReTry
	{
		get{return reTry;}
	}
	public BindGame BindGame
	{
		get{return m_BindGame;}
	}
	[SerializeField]
	private BindGame m_BindGame = new BindGame();
	#region Score
	[SerializeField]
	private int m_Score;
	/// <summary>
	/// 레거시 항목, ui에서만 호출 
	/// </summary>
	public LocalDataManager.StageInfo.Stage StageInfo
	{
		get{return m_StageInfo;}
	}
	/// <summary>
	/// Reset at the start of each result and set when a failed result is turned into LuckyChance.
	/// </summary>
	public bool luckyChanceCheck;
	public bool bind_luckyChanceCheck;
	#endregion
	#region Timer
	[SerializeField]
	private float timer;
	/// <summary>
	/// Seconds a clock item adds, eased in by C_TimePluseEffect.
	/// </summary>
	const float timerPluse = 180f;
	const float scoreModeMaxTime = 15f*60f;
	[SerializeField]
	private float timePerPenalty;
	[SerializeField]
	private float m_PlayingTime;
	public float PlayingTime
	{
		get{return m_PlayingTime;}
	}
	#endregion
	#region Star
	[SerializeField]
	private int starCount;
	[SerializeField]
	private float m_GameSpeed = 1.0f;
	[SerializeField]
	private int[] starCountMaxArr = new int[3];
	public int StarCount
	{
		get{return starCount;}
	}
	#endregion
	#region Math
	/// <summary>
	/// Hammer taps on the current cell; reaching m_MaxPlaceCrunch (3) destroys the block there.
	/// </summary>
	int m_PlaceCrunch;
	const int m_MaxPlaceCrunch = 3;
	/// <summary>
	/// UI callback that restores the tapped cell's image; kept from the first tap at a cell, and
	/// invoked and cleared by PlaceResetCrunch.
	/// </summary>
	Action m_PlaceImageResetAction;
	/// <summary>
	/// Last hammered cell; -1 means no cell has been tapped yet.
	/// </summary>
	private int m_oldPlaceX = -1;
	private int m_oldPlaceY = -1;
	/// <summary>
	/// Set by a hammer tap so the next swipe does not reset the tap count; PushAction clears it on
	/// each swipe.
	/// </summary>
	private bool m_placeTouch;
	private BlockSprite m_oldBlockSprite;
	#endregion
	#region Layout
	private static class Layout
	{
		/// <summary>
		/// Spacing in local units between neighbouring column centres (width) and row bases
		/// (height).
		/// </summary>
		public const float block_width = 108.0f;
		public const float block_height = 104.0f;
		public const float target_set_x = -1.9f;
		public const float target_set_y = 3.6f;
		public static float Board_X
		{
			get { return GL.Inst.ScreenReSize ? -226.0f : -226.0f; }
		}
		public static float Board_Y
		{
			// Bottom row's y offset, chosen by aspect ratio so the board sits lower on taller
			// screens.
			get
			{
				switch (GL.Inst.ScreenRatioInfo)
				{
					case GL.ScreenRatio.R_3__4	:
					case GL.ScreenRatio.R_9__16	: return -335f;
					case GL.ScreenRatio.R_9__18_5	: return -387f;
					case GL.ScreenRatio.R_9__19_5	: return -427f;
					default: return -335f;
				}
			}
		}
	}
	[SerializeField]
	private float BLOCK_MOVE_DURATION = 0.1f;
	#endregion
	Table m_Table = new Table();
	[SerializeField]
	private List<GameObject> m_Table_SpriteObjList = new List<GameObject>();
	[SerializeField]
	private Vector2 m_Position_TouchDown = Vector2.zero;
	[SerializeField]
	private Vector2 m_Position_TouchMove = Vector2.zero;
	/// <summary>
	/// Swipes wait here; PushAction dequeues at most one per frame, and only while the status is
	/// IDLE.
	/// </summary>
	Queue<DIRECTION> m_DirectionQueue = new Queue<DIRECTION>();
	/// <summary>
	/// Minimum world-space drag on either axis for a swipe; shorter drags become CLICK.
	/// </summary>
	private const float touchMoveGap = 10f;
	/// <summary>
	/// 새로 생성될 블럭 정보가 일단 쌓이는 곳. 
	/// </summary>
	[SerializeField]
	private List<NewBlock> m_New_BlockQueueList = new List<NewBlock>();
	[SerializeField]
	private class NewBlock
	{
		public int x;
		public int y;
		public int value;
		public bool should_handle_penalty_effect = true;
		public NewBlock(int x_, int y_, int value_, bool should_handle_penalty_effect_)
		{
			x = x_;
			y = y_;
			value = value_;
			should_handle_penalty_effect = should_handle_penalty_effect_;
		}
	}
	///샘플 Stage를 플레이하기 위한 Object
	[SerializeField] private GameObject m_StagePanelObj;
	#region CameraShake
	/// <summary>
	/// Shared by both shake coroutines; each resets it and stops the other so only one moves the
	/// panel.
	/// </summary>
	private float shakeDurationTimer;
	const float shakeDuration = 0.25f;
	const float shakeAmount = 15.0f;
	/// <summary>
	/// Panel's resting local position, captured before any shake; shakes offset from the 2D copy
	/// and restore to the 3D copy.
	/// </summary>
	Vector2 originalCamPos2;
	Vector3 originalCamPos3;
	#endregion
	#region Objects
	[SerializeField] private GameObject m_StageInfoObj;
	[SerializeField] private GameObject m_Result_SuccessObj;
	[SerializeField] private GameObject m_Result_FailedObj;
	[SerializeField] private GameObject m_MergeEffectPrefabObj;
	[SerializeField] private GameObject m_DestoryEffectPrefabObj;
	#endregion
	#region Constant
	[SerializeField] private const int row_count = 6;
	[SerializeField] private const int column_count = 4;
	[SerializeField] private const int skewer_stack_max = 5;
	#endregion
	#region SpriteArr
	[SerializeField] private Sprite[] m_SpriteArr;
	[SerializeField] private string[] m_SpriteNameArr;
	#endregion Senum
	[SerializeField] private STATUS m_Status;
	/// <summary>
	/// Single pending swipe; NULL means nothing to process.
	/// </summary>
	[SerializeField] private DIRECTION m_Move_ActionQueue;
 	[Serializable]
	private class StageConfiguration{
		/// <summary>
		/// UpdateObjective turns each entry into a sprite named block_&lt;value&gt; for one
		/// objective slot.
		/// </summary>
		public int[] objective_skewer = new int[4]{1, 2, 1, 3};
		public int[] blocks_allowed = new int[4]{1, 2, 3, 4};
		public int time_limit = 60000;
		public int blocks_per_drop = 1;
		public int drop_span = 5 * 1000;
	}
	[SerializeField] private StageConfiguration m_StageConfiguration;
	/// 블럭가 합쳐질때 합쳐질 자리를 저장해서 parameter로 바인드한다
    private List<MergeInfo> mergeList = new List<MergeInfo>();
    private class MergeInfo
    {
		public int x;
		public int y;
		public bool merge;
		public MergeInfo(int _x, int _y, bool _merge)
		{
			x = _x;
			y = _y;
			merge = _merge;
		}
		public bool MergeEquals(int _x, int _y)
		{
			if(x == _x && y ==_y) return true;
			return false;
		}
	}
	/// <summary>
	/// 업적 체크용
	/// </summary>
	public DateTime EndTime{get;set;}
	public bool ReportFirstGrass
	{
		// PlayerPrefs flag stored as GL.INT_TRUE or GL.INT_FALSE; defaults to false when the key
		// is absent.
		get{return PlayerPrefs.GetInt("ReportFirstGrass", GL.INT_FALSE) == GL.INT_TRUE ? true : false;}
		set
		{
			PlayerPrefs.SetInt("ReportFirstGrass", value ? GL.INT_TRUE : GL.INT_FALSE);
			return;
		}
	}
	public bool ReportGrassOpen
	{
		// Set once the login manager confirms the report, so PlaceNewBlocks keeps reporting until
		// one succeeds.
		get{return PlayerPrefs.GetInt("ReportGrassOpen", GL.INT_FALSE) == GL.INT_TRUE ? true : false;}
		set
		{
			PlayerPrefs.SetInt("ReportGrassOpen", value ? GL.INT_TRUE : GL.INT_FALSE);
			return;
		}
	}
	#endregion
	#region Lerp
	const float m_Timer_During = 0.5f;
	/// <summary>
	/// Target timer value of the clock-item easing.
	/// </summary>
	float m_Timer_Value = 0f;
	float timerPrevValue;
	float timerDistance;
	float timerLimitTime;
	#endregion
	#region Action
	void Awake()
	{
	}
	void Start()
	{
		// FindGameObjects needs m_StageUI from StageInit. InitScripts sets timer before SetUI
		// shows it. GameSetting comes last because it starts the game.
		FindGameObjects();
		InitScripts();
		SetUI();
		GameSetting();
	}
	void Update()
	{
		if(m_PlayingCheck)
		{
			Update_GameTime();
			Update_TouchCheck();
		}
	}
	void OnApplicationPause( bool _pause )
	{
        if(_pause)
        {
        }
	}
	#endregion
	public void StageInit(Orpheus_StageUI _stageUI)
	{
		// Indices come from LocalDataMgr and select the stage entry; this method also resets the
		// static card-mission effect state of a previous run.
		indexChapter = GL.Inst.LocalDataMgr.m_StageInfo.indexChapter;
		indexStage = GL.Inst.LocalDataMgr.m_StageInfo.indexStage;
		m_StageInfo = GL.Inst.LocalDataMgr.m_StageInfo.chapter[indexChapter].stage[indexStage];
		cardMissonEffecting = false;
		CardMissonEffect.effectCount = 0;
		if(GL.Inst.m_ScoreMode)
		{
			//Score Mode
			indexChapter = 0;
			indexStage = 0;
			m_StageInfo = GL.Inst.LocalDataMgr.m_StageInfo.chapter[indexChapter].stage[indexStage];
			m_StageInfo.penaltyCount = 0; //초기화
			m_StageInfo.rewardVNID = -1;
		}
		m_StageUI = _stageUI;
	}
    void FindGameObjects()
    {
		m_Camera = GL.Inst.UICamera;
		m_CardObjGroup = transform.Find("CardObjGroup").gameObject;
		m_StagePanelObj = m_StageUI.Orpheus_StageScene.PanelObj;
		// Resting panel position is saved before any shake can move it.
		originalCamPos2 = m_StagePanelObj.transform.localPosition;
		originalCamPos3 = m_StagePanelObj.transform.localPosition;
		m_MergeEffectPrefabObj = Resources.Load<GameObject>("Prefabs/Orpheus_StageScene/MergeEffect");//play 버튼으로 넘어가기전에는 Resources.Load로 불러오자
		m_DestoryEffectPrefabObj = Resources.Load<GameObject>("Prefabs/Orpheus_StageScene/DustParticle");//play 버튼으로 넘어가기전에는 Resources.Load로 불러오자
    }

    void InitScripts()
    {
		m_ScoreMode = GL.Inst.m_ScoreMode;
		m_PlayingTime = 0f;
		// The extra second makes the first display show the full limit: 60 becomes 61.0, and after
		// one frame (int)60.98 shows 60.
		timer = m_ScoreMode ? scoreModeMaxTime : m_StageInfo.timeLimit+1;
		timePerPenalty = 0f;
		starCount = 0;
		// Example: timeLimit 120 gives thresholds 60, 30 and 0.
		starCountMaxArr[0] = m_StageInfo.timeLimit/2;
		starCountMaxArr[1] = starCountMaxArr[0]/2;
		starCountMaxArr[2] = 0;
	}
	void SetUI()
	{
		m_StageUI.SetMissonTargetScore(StageInfo.targetScore);
		m_StageUI.SetMissonTargetCard(StageInfo.cardTarget, StageInfo.cardCount);
		m_StageUI.MissonTargerCard(StageInfo.cardCount);
		m_StageUI.SetTimer((int)timer);
	}
    void GameSetting()
    {
		m_SpriteArr = Resources.LoadAll<Sprite>("sprite");
		// Names are kept in a parallel array so UpdateObjective can find a sprite by name with
		// Array.IndexOf.
		m_SpriteNameArr = new string[m_SpriteArr.Length];
		for(int i=0; i<m_SpriteNameArr.Length; ++i)
		{
			m_SpriteNameArr[i] = m_SpriteArr[i].name;
		}
		// One slot per cell; column_count squared gives the 16 cells of a 4 by 4 board.
		for(int i = 0; i < (column_count * column_count); i++)
		{
			m_Table_SpriteObjList.Add(null);
		}
		m_Result_SuccessObj = GameObject.Find("result_success");
		m_Result_FailedObj = GameObject.Find("result_failed");
		m_BindGame.objective_score = m_StageInfo.targetScore;
		m_BindGame.objective_block_value = (int)m_StageInfo.cardTarget;
		m_BindGame.objective_block_count = m_StageInfo.cardCount;
		m_BindGame.initial_penalty_count = m_StageInfo.penaltyCount;
		m_BindGame.time_per_penalty = m_StageInfo.timePerPenalty;
		m_BindGame.m_StageUI = m_StageUI;
		m_BindGame.m_Stage = this;
		m_BindGame.m_MissionClear = () => GameResult(Utile.Enums.GameResult.Clear);
		// In score mode a failed mission still counts as a clear.
		m_BindGame.m_MissionFaild = () => { //스코어 일경우 실패해도 clear 처리
			if(m_ScoreMode) GameResult(Utile.Enums.GameResult.Clear);
			else GameResult(Utile.Enums.GameResult.Failed);
			};
		// New blocks are queued rather than created, so they wait for running slides to finish.
		m_BindGame.handle_new_block = (int x, int y, int value) => PutNewBlock(x, y, value);
		// The table slot moves before the tween starts, so later lookups at the destination find
		// this sprite; DestroyCard.None keeps the object alive.
		m_BindGame.handle_block_move = (int from_x, int from_y, int to_x, int to_y) => {
			GameObject board_object = GetSprite(from_x, from_y);
 			if(board_object != null)
 			{
 				SetSprite(from_x, from_y, null);
 				SetSprite(to_x, to_y, board_object);
 				BlockSprite block = board_object.GetComponent<BlockSprite>();
 				block.MoveToTargetPosition(
 						GetBlockPosition(to_x, to_y), 
 						to_x,
 						to_y,
 						BLOCK_MOVE_DURATION,
 						DestroyCard.None
 						);
 			}
 		};
 		// Both source sprites slide to the target with DestroyCard.Destroy and their slots are
 		// cleared. The target is recorded in mergeList and a new block is queued there. Because
 		// queued blocks wait for moving blocks, the merged card appears after the slide, and
 		// PutBlock finds the mergeList entry.
 		m_BindGame.handle_block_merge = (int from_a_x, int from_a_y, int from_b_x, int from_b_y, int to_x, int to_y, int value) => {
 			GameObject board_object_a = GetSprite(from_a_x, from_a_y);
 			if (board_object_a != null) {
 				BlockSprite block = board_object_a.GetComponent<BlockSprite>();
 				block.MoveToTargetPosition(
 						GetBlockPosition(to_x, to_y), 
 						to_x,
 						to_y,
 						BLOCK_MOVE_DURATION,
 						DestroyCard.Destroy
 						);
 				
            }
 			GameObject board_object_b = GetSprite(from_b_x, from_b_y);
			if (board_object_b != null)
 			{
 				BlockSprite block = board_object_b.GetComponent<BlockSprite>();
 				block.MoveToTargetPosition(
 						GetBlockPosition(to_x, to_y), 
 						to_x, 
 						to_y, 
 						BLOCK_MOVE_DURATION,
 						DestroyCard.Destroy
 						);
 				
            }
			SetSprite(from_a_x, from_a_y, null);
			SetSprite(from_b_x, from_b_y, null);
			mergeList.Add(new MergeInfo(to_x, to_y, true));
 			PutNewBlock(to_x, to_y, value);
			NewMergeEffectPrefabObj(to_x, to_y, value);
 		};
		// IDLE is set before the game starts, so input is accepted at once.
		SetStatus(STATUS.IDLE); 
		if(m_ScoreMode)
        {
			// Score mode always starts with two c2 cards instead of the stage's start list.
			List<Card> test_hand = new List<Card>(){Card.c2,Card.c2};
			m_BindGame.StartNewGame(0, true, test_hand);
        }
		else
        {
			m_BindGame.StartNewGame(0, false, m_StageInfo.startCardList); 
		}
        m_StageUI.SetScore(m_BindGame.score, false);
    }
	void Update_GameTime()
	{
		if(m_PlayingCheck == false) return; //play check 가 false 이면 update를 타지 않는다 
		m_PlayingTime += Time.deltaTime;
		// Countdown and penalty clock are scaled by m_GameSpeed; m_PlayingTime is not.
		timer -= Time.deltaTime * m_GameSpeed;
		timePerPenalty += Time.deltaTime * m_GameSpeed; 
		// timer 처리
		if(timer > 0f)
		{
			m_StageUI.SetTimer((int)timer);
		}
		else
		{
			// Timer is clamped at zero and the game ends; the rest of this frame still runs, but
			// m_PlayingCheck is now false, so later frames skip this method.
			timer = 0f;
			GameResult(m_ScoreMode ? Utile.Enums.GameResult.Clear : Utile.Enums.GameResult.Failed); // timer가 0 일때 old때 시간초과의 경우를 가정했으므로 score모드에서도 clear처리 
		}
		// 별갯수 처리
		if(m_ScoreMode == false) //score모드에서는 별 갯수 처리를 진행하지 않는다
		{
			// With thresholds 60/30/0, remaining 61 s gives 3 stars, 45 s gives 2, 10 s gives 1
			// and 0 s gives none.
			if((int)timer > starCountMaxArr[0])
			{
				starCount = 3;
				m_StageUI.SetStarCount(3);
			}
			else if((int)timer > starCountMaxArr[1])
			{
				starCount = 2;
				m_StageUI.SetStarCount(2);
			}
			else if((int)timer > starCountMaxArr[2])
			{
				starCount = 1;
				m_StageUI.SetStarCount(1);
			}
			else
			{
				starCount = 0;
				m_StageUI.SetStarCount(0);
			}
			// blocks creation timer 처리
			m_StageUI.SetPerPenalty(timePerPenalty/StageInfo.timePerPenalty);
			// The timer check stops a drop in the frame the time ran out.
			if(timer > 0f && timePerPenalty > StageInfo.timePerPenalty)
			{
				timePerPenalty = 0f;
				PlaceNewBlocks();
			}
		} 
	}
	void Update_TouchCheck()
	{
		Vector2 touchPos = Vector2.zero;
		bool isTouch = false;
		ACTION action = ACTION.NULL;
		// Mouse press records the start once, holding updates the move position, and release
		// finishes the gesture.
		if( Input.GetMouseButtonDown(0) )
		{
			if( m_Position_TouchDown == Vector2.zero )
			{
				touchPos = m_Camera.ScreenToWorldPoint(Input.mousePosition);
				m_Position_TouchDown = touchPos;
				isTouch = true;
				action = ACTION.TOUCH_DOWN;
			}
		}
		else if( Input.GetMouseButton(0) )
		{
			if( m_Position_TouchDown != Vector2.zero )
			{
				touchPos = m_Camera.ScreenToWorldPoint(Input.mousePosition);
				m_Position_TouchMove = touchPos;
				isTouch = true;
				action = ACTION.TOUCH_MOVE;
			}
		}
		else if( Input.GetMouseButtonUp(0) )	// 키 입력 종료
		{
			if( m_Position_TouchDown != Vector2.zero )
			{
				// touchPos is still zero here, so this uses the press position when no move was
				// recorded, otherwise the last move position.
				touchPos = (m_Position_TouchMove == Vector2.zero && touchPos == Vector2.zero) ? m_Position_TouchDown : m_Position_TouchMove;
				isTouch = true;
				action = ACTION.TOUCH_UP;
			}
		}
		if(Input.touchCount > 0)
		{
			// Touch only records the start position; the end of the gesture comes through the
			// mouse-button branches.
			TouchPhase tp = Input.GetTouch(0).phase;
	 		if(tp == TouchPhase.Began)
	 		{
				touchPos = m_Camera.ScreenToWorldPoint(Input.GetTouch(0).position);
				m_Position_TouchDown = touchPos;
				isTouch = true;
	 		}
		}
		// While not IDLE, input is dropped, and a release clears the stored positions so a swipe
		// made during animation is not carried over.
		if(m_Status != STATUS.IDLE)
		{
			if(action == ACTION.TOUCH_UP)
			{
				m_Position_TouchDown = Vector2.zero;
				m_Position_TouchMove = Vector2.zero;
			}
			return;
		}
	    if(isTouch == true)
		{
			if(action == ACTION.TOUCH_DOWN || action == ACTION.TOUCH_MOVE)
			{
			}
			else
			{
				// Example: moveX 25 and moveY -4 pass the gap, X dominates and 25 > 10 gives
				// RIGHT. moveX exactly 10 passes >= but fails > and gives CLICK. An upward drag
				// (moveY > 0) gives DOWN.
				float gap = touchMoveGap;
				DIRECTION dir = DIRECTION.CLICK;
				float moveX = touchPos.x - m_Position_TouchDown.x;
				float moveY = touchPos.y - m_Position_TouchDown.y;
				if(Math.Abs(moveX) >= gap || Math.Abs(moveY) >= gap)
				{
					if (Math.Abs(moveX) > Math.Abs(moveY))
					{
						if (moveX > touchMoveGap) dir = DIRECTION.RIGHT;
	                    else if (moveX < -touchMoveGap) dir = DIRECTION.LEFT;
						else dir = DIRECTION.CLICK;
					} 
					else 
					{
						if (moveY > touchMoveGap) dir = DIRECTION.DOWN;
                   		else if (moveY < -touchMoveGap) dir = DIRECTION.UP;
						else dir = DIRECTION.CLICK;
					}
				}
				m_DirectionQueue.Enqueue(dir);
				m_Position_TouchDown = Vector2.zero;
	    		m_Position_TouchMove = Vector2.zero;
			}
		}
		// Called every frame, so a queued swipe is handled as soon as the status is IDLE.
		PushAction();
	}
	void SetStatus(STATUS status_new)
	{
		m_Status = status_new;
	}
	void HandleSuccess()
	{
	}
	void HandleGameOver()
	{
		MonoBehaviour.print("game over");
		m_Result_FailedObj.SetActive(true);
		SetStatus(STATUS.RESULT);
	}
	//--------------------------------result click check
	public void HandleNextStage() 
	{		
	}
	public void HandleRetry() 
	{		
	}
	//--------------------------------General Function
	public void PlayGame(bool _play) 
	{
		m_PlayingCheck = _play;		
	}
	public void LuckyChance_ContinueGame()
	{
		// Continuing after a lucky chance adds 60 s and one hammer, and clears BindGame's failed
		// flag.
		timer+=60f;
		HammerItemPluse();
		m_BindGame.stage_is_failed = false;
		m_BindGame.luckyChanceLock = true;
		m_StageUI.MessageCount();
	}
	public void ExitGame()
	{
	}
	//--------------
	public void GameResult(Utile.Enums.GameResult _result)
	{
		// Play stops first so Update no longer counts time or reads input while the result
		// coroutine waits.
		PlayGame(false);
		SetEndTime();
		StopCoroutine("C_GameResult");
		StartCoroutine(C_GameResult(_result));
	}
	/// <summary>
	/// After 0.4 s, and only if play has not resumed, a clear saves a better star count outside
	/// score mode and checks for chapter completion. A non-clear becomes LuckyChance when
	/// LocalDataMgr.luckyChance.ChanceCheck allows it. Either way the UI is told to show the
	/// result.
	/// </summary>
	IEnumerator C_GameResult(Utile.Enums.GameResult _result)
	{
		float timer = 0f;
		bool check = cardMissonEffecting;
		bool Msg_ChapterClear = false;
		if(cardMissonEffecting)
		{
			timer += Time.deltaTime;
			if(timer >= 5f)
			{
				cardMissonEffecting = false;
			}
		}
		yield return new WaitForSeconds(0.4f);
		if(!m_PlayingCheck)
		{
			Utile.Enums.GameResult result = _result;
			luckyChanceCheck = false;
			if(result == Utile.Enums.GameResult.Clear)
			{
				// reTry is true when the stage had been cleared before.
				reTry = m_StageInfo.result > 0 ? true : false;
				// Only an improvement is saved: saved 2 stars and new 3 saves; new 1 leaves it
				// unchanged.
				if(m_StageInfo.result < starCount && !m_ScoreMode)
				{
					m_StageInfo.ResultSave(starCount);
					GL.Inst.LocalDataMgr.m_StageInfo.chapter[indexChapter].stage[indexStage].result = starCount;
					// Chapter message shows if the chapter was already all clear or
					// SetStageAllClearCheck now reports it.
					Msg_ChapterClear = GL.Inst.LocalDataMgr.m_StageInfo.chapter[indexChapter].AllClear;
					if(!Msg_ChapterClear && GL.Inst.LocalDataMgr.m_StageInfo.chapter[indexChapter].SetStageAllClearCheck())
						Msg_ChapterClear = true;
				}
			}
			else if(GL.Inst.LocalDataMgr.luckyChance.ChanceCheck() && !luckyChanceCheck)
			{
				result = Utile.Enums.GameResult.LuckyChance;
				luckyChanceCheck = true;
			}
			m_StageUI.ResultShowCtrl(m_ScoreMode, result, Msg_ChapterClear, reTry);
		}
	}
	void SetEndTime()
	{
		EndTime = DateTime.UtcNow.AddHours(9d);
	}
	#region item
	public void TimePluse()
	{
		// A clock item is refused when none are owned or the time has already run out.
		if(GL.Inst.LocalDataMgr.m_Item.Clock <= 0 || timer <= 0) return;
		GL.Inst.LocalDataMgr.m_Item.Clock--;
		TimePluseEffect();
		m_StageUI.Item_Clock();
	}
	public void TimePluseEffect()
	{
		// Target is the current time plus 180 s, e.g. 30 becomes 210.
		m_Timer_Value = timer + timerPluse;
		StopCoroutine("C_TimePluseEffect");
		StartCoroutine("C_TimePluseEffect");
	}
	/// <summary>
	/// Moves timer toward the target by distance * deltaTime / 0.5 each frame, then snaps to it.
	/// Going from 30 to 210 at 60 fps takes steps of about 6 s over about 0.5 s. timer is
	/// overwritten from prevValue each frame, so Update's decrement does not accumulate during the
	/// effect.
	/// </summary>
	IEnumerator C_TimePluseEffect()
	{
		float prevValue = timer;
		float distance = Abs((prevValue) - m_Timer_Value);
		float limitTime = m_Timer_During;
		while(true)
		{
			yield return null;
			float dis = distance * (Time.deltaTime/m_Timer_During);
			prevValue = GetMovedValue(prevValue, m_Timer_Value, dis);
			timer = prevValue;
			if(limitTime < 0) break;
			limitTime -= Time.deltaTime;
		}
		timer = m_Timer_Value;
		yield break;
	}
	float Abs(float _value)
	{
		return (_value > 0f) ? _value : -_value;
	}
	float GetMovedValue(float _start, float _end, float _distance)
	{
		// Steps toward _end without overshooting: start 200, end 210, step 15 returns 210.
		if(_start == _end) return _end;
		float distance = Abs(_start - _end);
		if(distance < _distance) return _end;
		if(_start < _end) return _start + _distance;
		return _start - _distance;
	}
	public void HammerItemPluse()
	{
		GL.Inst.LocalDataMgr.m_Item.Hammer++;
		m_StageUI.Item_AddShow_Hammer();
	}
	#endregion
	#region SpriteObjs
	private void SetSprite(int x, int y, GameObject sprite)
	{
		// A null sprite only clears the slot. Otherwise depth and cell are updated and the score
		// label refreshed.
		m_Table_SpriteObjList[x + (y * column_count)] = sprite;
		if(sprite == null) return;
		var board_sprite = sprite.GetComponent<UISprite>();
		board_sprite.depth = BlockSortingOrder(x, y);
		var block = sprite.GetComponent<BlockSprite>();
		block.PosChange(x,y);
        m_StageUI.SetScore(m_BindGame.score, true);
	}
	private GameObject GetSprite(int x, int y)
	{
		return m_Table_SpriteObjList[x + (y * column_count)];
	}
	private void RemoveSprite(int x, int y, bool delay = false ) 
	{
		// With delay, the BlockSprite's ObjDestory handles removal; without it, the object is
		// destroyed at once. Either way the slot is emptied.
		if (delay)
		{
			GameObject objTemp = m_Table_SpriteObjList[x + (y * column_count)];
			var board_sprite = objTemp.GetComponent<BlockSprite>();
			board_sprite.ObjDestory();
			m_Table_SpriteObjList[x + (y * column_count)] = null;
		}
		else
		{
			Destroy(m_Table_SpriteObjList[x + (y * column_count)]);
			m_Table_SpriteObjList[x + (y * column_count)] = null;
		}
	}
	public int BlockSortingOrder(int _x, int _y)
	{
		int x = _x;
		int y = 0;
		// Lower rows draw in front: (2,0) gives 32 and (2,3) gives 2. Rows outside 0..3 add
		// nothing.
		switch(_y)
		{
			case 0: y = 30; break;
			case 1: y = 20; break;
			case 2: y = 10; break;
			case 3: y = 0; break;
		}
		return x+y;
	}
	#endregion
	public void ShowCardMissonEffect(int _value, int _x, int _y)
	{
		// Sets the static flag that C_GameResult reads before showing the result.
		cardMissonEffecting = true;
		GameObject cardEffect = (GameObject)Instantiate(Resources.Load<GameObject>("Prefabs/Orpheus_StageScene/CardMissonEffect"));// 각 새로운카드마다 생성
		cardEffect.transform.parent = m_CardObjGroup.transform;
		cardEffect.transform.localPosition = Vector3.zero;
		CardMissonEffect cardEffectScript = cardEffect.GetComponent<CardMissonEffect>();
		cardEffectScript.SetSpritePos(GetBlockPosition(_x, _y), _value);
		cardEffectScript.ShowEffect();
		GL.Inst.SoundMgr.PlaySceneSound(GLEnum.SoundPlayType.OneShot, "EFM_MissionCard_Get");
	}
	private GameObject InstantiateBlock(int x, int y, int value, bool merge)
	{
		// Values 0 and below return null, so PutBlock places nothing.
		if(value <= 0) return null;// 0은 생성하지 않는다
		// block prefab을 생성 
		GameObject boardSpriteObj = (GameObject)Instantiate(Resources.Load(SCENE_RES_PATH + "CardSpriteObj"));// 각 새로운카드마다 생성
		boardSpriteObj.transform.parent = m_CardObjGroup.transform;
		boardSpriteObj.name = string.Format("card_{0}", value);
		boardSpriteObj.transform.localPosition = GetBlockPosition(x, y); // 보드의 맨 아래부터 쌓이도록... 
		UISprite board_sprite = boardSpriteObj.GetComponent<UISprite>(); 
		// Penalty values get a random sprite from card_10000 to card_10003, since Random.Range
		// with ints excludes the upper bound; other values use card_<value>.
		int rewardInd = value >= Block.VALUE_PENALTY ? UnityEngine.Random.Range(10000, 10004) : value;
		board_sprite.spriteName = string.Format("card_{0}", rewardInd);
		board_sprite.depth = BlockSortingOrder(x, y);
		BlockSprite block = boardSpriteObj.GetComponent<BlockSprite>();
		block.SetStage(this, value, merge);
		return boardSpriteObj;
    }
	/// <summary>
	/// PenaltyCount처리 
	/// </summary>
    void PlaceNewBlocks()
    {
		// Adds a penalty through BindGame, plays the drop sounds and shakes the panel; the
		// grass-open report is sent until the login manager confirms it.
		m_BindGame.AddPenalty(false);
		GL.Inst.SoundMgr.PlaySceneSound(GLEnum.SoundPlayType.OneShot, "EFM_Card1000Show_1");
		GL.Inst.SoundMgr.PlaySceneSound(GLEnum.SoundPlayType.OneShot, "EFM_Card1000Show_2");
		GL.Inst.SoundMgr.SetSceneSoundVolume("EFM_Card1000Show_2", 0.5f,0f);
		if(!ReportGrassOpen)
		{
			GL.Inst.LoginMgr.Report_Stage_GrassOpen(
				(_check) =>
                {
                    if (_check)
					{
						ReportGrassOpen = true;
					}
					return;
                });
		}
		StopCoroutine("C_CameraShake");
		StartCoroutine("C_CameraShake");
    }
	public bool PlaceTouchCrunch(int _posX, int _posY, int _touchCount, Action _placeImageResetAction)
    {
		// With no hammers the tap does nothing and returns false.
		if(GL.Inst.LocalDataMgr.m_Item.Hammer <= 0)
		{
			return false;
		}
		if(m_oldPlaceX >= 0 && m_oldPlaceY >= 0)
		{
			// Tapping a different cell resets the previous cell's count and image first.
			if(m_oldPlaceX != _posX || m_oldPlaceY != _posY)
			{
				PlaceResetCrunch();
			}
		}
		m_placeTouch = true;

		m_oldPlaceX = _posX;
		m_oldPlaceY = _posY;
		m_PlaceCrunch = _touchCount;
		StopCoroutine("C_CameraShake");
		StartCoroutine("C_CameraShake");
		// _touchCount is the caller's tap count; at 3 the block is destroyed and true is returned,
		// otherwise false.
		if(m_PlaceCrunch >= m_MaxPlaceCrunch)
		{
			PlaceDestory(_posX, _posY);
			return true;
		}
		else
		{
			if(m_PlaceImageResetAction == null)
			{
				m_PlaceImageResetAction = _placeImageResetAction;
			}
		}
		return false;
	}
	public void PlaceResetCrunch()
	{
		m_PlaceCrunch = 0;
		if(m_PlaceImageResetAction != null)
		{
			m_PlaceImageResetAction.Invoke(); //오브젝트 제거하기전에 이미지 세이프로 돌리기
			m_PlaceImageResetAction=null;
		}
	}
	public void PlaceDestory(int _posX, int _posY)
	{
		//LocalDataManager		
		GL.Inst.LocalDataMgr.m_Item.Hammer--;
		// Bind
		m_BindGame.luckyChanceLock = false;
		//block 아이템 삭제 
		m_PlaceCrunch = 0;
		m_PlaceImageResetAction = null;
		m_StageUI.Item_Hammer();
		Block block = m_BindGame.table.GetBlock(_posX, _posY);
		// The block's score is subtracted from BindGame.score in place, and the new total goes to
		// the UI.
		m_StageUI.SetScore(m_BindGame.score -= global::BindGame.GetBlockScore((Card)block.value), true);
		m_BindGame.table.RemoveBlock(block);
		// The logic table drops the block first; the sprite is then removed with delay so
		// BlockSprite handles its removal.
		RemoveSprite(_posX, _posY, true);
		DestoryEffect(_posX, _posY);
	}
	IEnumerator C_CameraShake()
	{
		StopCoroutine("C_MovedCameraShake");
        shakeDurationTimer = 0f;
		// Jitters the panel within a 15-unit circle for 0.25 s, then restores its resting
		// position.
		while (shakeDurationTimer < shakeDuration)
		{
			shakeDurationTimer += Time.deltaTime;
			//카메라 흔들림
			m_StagePanelObj.transform.localPosition = originalCamPos2 + UnityEngine.Random.insideUnitCircle * shakeAmount;
			yield return null;
		}
		m_StagePanelObj.transform.localPosition = originalCamPos3;
	}
	private void NewMergeEffectPrefabObj(int _x, int _y, int _value)// 새로운 카드 이펙트 생성
	{
		GameObject objEffect = (GameObject)Instantiate(m_MergeEffectPrefabObj);
		objEffect.transform.parent = m_CardObjGroup.transform;
		objEffect.transform.localPosition = GetBlockPosition(_x, _y);
		MergeEffect mergeEffect = objEffect.GetComponent<MergeEffect>();
		mergeEffect.ParticleCount(_value);
		mergeEffect.ParticlePlay();
	}
	public void OnlyCountEffect(int _x, int _y, int _value) // 카운트 이펙트만 표시
	{
		GameObject objEffect = (GameObject)Instantiate(m_MergeEffectPrefabObj);
		objEffect.transform.parent = m_CardObjGroup.transform;
		objEffect.transform.localPosition = GetBlockPosition(_x, _y);
		MergeEffect mergeEffect = objEffect.GetComponent<MergeEffect>();
		mergeEffect.OnlyCountEffect(_value);
	}
	private void DestoryEffect(int _x, int _y)//카드 부셔질때 이펙트
	{
		GameObject destoryEffect = (GameObject)Instantiate(m_DestoryEffectPrefabObj);
		destoryEffect.transform.parent = m_CardObjGroup.transform;
		destoryEffect.transform.localPosition = GetBlockPosition(_x, _y);
		return;
	}
	private Vector3 GetBlockPosition(int x, int y)
	{
		// Centre x of column x and base y of row y. On a 9:16 screen, (1,2) gives -226 + 108 + 54
		// = -64 and -335 + 208 = -127.
		return new Vector3(Layout.Board_X + (x * Layout.block_width) + (Layout.block_width * 0.5f), Layout.Board_Y + (y * Layout.block_height), 0f);
	}
    public void PutBlock(int x, int y, int value)
    {
		bool merge = false;
		int mergeInd = -1;
		// The first mergeList entry at this cell marks the block as merged and is removed, so each
		// merge flags one block.
		for(int i=0; i<mergeList.Count; ++i)
		{
			if(mergeList[i].MergeEquals(x, y))
			{
				merge = true;
				mergeInd = i;
				break;
			}
		}
		if(mergeInd >= 0)mergeList.RemoveAt(mergeInd);
		GameObject boardSpriteObj = InstantiateBlock(x, y, value, merge);
		if(boardSpriteObj != null) SetSprite(x, y, boardSpriteObj); 
    }
	public void HandleBlockMoveBegin()
	{
		// Entering ANIMATION blocks swipe handling until HandleBlockMoveEnd.
		SetStatus(STATUS.ANIMATION);
	}
	public void HandleBlockMoveEnd()
	{
		// Queued blocks are placed before IDLE returns, so the next swipe sees them on the board.
		ProcessNewBlockQueue();
		SetStatus(STATUS.IDLE);
	}
	void PushAction()
	{
		if(m_DirectionQueue.Count <= 0) return;
		// Any swipe resets hammer taps unless a hammer tap happened since the last swipe.
		if(m_placeTouch == false) PlaceResetCrunch();
		m_placeTouch = false;
		if(m_Status == STATUS.IDLE)
		{
			m_Move_ActionQueue = m_DirectionQueue.Dequeue();
			ProcessMoveActionQueue();
		}
	}
	bool ProcessMoveActionQueue()
	{
		// Only runs while IDLE with a pending direction.
		if(m_Status != STATUS.IDLE || m_Move_ActionQueue == DIRECTION.NULL) return false;
		bool isMoved = m_BindGame.Move(m_Move_ActionQueue);
		if (isMoved)
		{
			GL.Inst.SoundMgr.PlaySceneSound(GLEnum.SoundPlayType.OneShot, "EFM_Card_Move");
		}
		else 
		{
			// A failed real swipe plays a button sound and a short shake; a failed CLICK does
			// nothing.
			if(m_Move_ActionQueue != DIRECTION.CLICK && m_Move_ActionQueue != DIRECTION.NULL) //잘못된 액션 
			{
				GL.Inst.SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal);
				StopCoroutine("C_MovedCameraShake");
				StartCoroutine(C_MovedCameraShake());
			}
        }
		// Pending direction is always cleared, so a failed move is not retried.
		ClearMoveActionQueue();
		return isMoved;
    }	
	private void ClearMoveActionQueue()
	{
		m_Move_ActionQueue = DIRECTION.NULL;
	}
	private void PutNewBlock(int x, int y, int value)
	{
		m_New_BlockQueueList.Add(new NewBlock(x, y, value, m_BindGame.StageIsInitialized()));
		ProcessNewBlockQueue();
	}
	private void ProcessNewBlockQueue()
	{
		// Nothing is placed while any BlockSprite is moving; HandleBlockMoveEnd calls this again
		// afterwards.
		if(BlockSprite.moving_block_count > 0) return;
		if(m_New_BlockQueueList.Count == 0) return;
		foreach(NewBlock block in m_New_BlockQueueList)
		{
			PutBlock(block.x, block.y, block.value);
		}
		ClearNewBlockQueue();
	}
	private void ClearNewBlockQueue()
	{
		m_New_BlockQueueList.Clear();
	}
	IEnumerator C_MovedCameraShake()
	{
		StopCoroutine("C_CameraShake");
        shakeDurationTimer = 0f;
	    const float shakeMove = 0.1f;
		// Half-strength shake lasting 0.1 s for a blocked move.
		while (shakeDurationTimer < shakeMove)
		{
			shakeDurationTimer += Time.deltaTime;
			//카메라 흔들림
			m_StagePanelObj.transform.localPosition = originalCamPos2 + UnityEngine.Random.insideUnitCircle * shakeAmount * 0.5f;
			yield return null;
		}
		m_StagePanelObj.transform.localPosition = originalCamPos3;
	}
	private void InitializeStage(int stage_index)
	{
		bool change_objective = stage_index == 10000;
	}
	public void PlayStage(int stage_id)
	{
		InitializeStage(stage_id);
		ShowStageInfo();
	}
	private void ShowStageInfo()
	{
		StartPlaying();
	}
	private void StartPlaying()
	{
		SetStatus(STATUS.IDLE);
	}
	private void ShowCardAcquisition(int value, int x, int y)
	{
	}
	private void UpdateStageObjectives()
	{
		if(m_ScoreMode) return;
		UpdateObjectiveCompletionStatus();
	}
	private void UpdateObjectiveCompletionStatus()
	{
	}
	private void UpdateRank()
	{
	}
	private void ShowGameResult(bool show, bool completed, bool score_mode)
	{
	}
	private void RequestGameResultShow()
	{
	}
	private void ControlNodeInAnimationCount(bool increase)
	{
	}
	private string GetStageFilePath(int stage_id)
	{
		stage_id = 0;
		return System.IO.Path.Combine(Application.persistentDataPath, string.Format("{0:0000}.stage", stage_id));
	}
	private void UpdateObjective()
	{
		// Sets each objective_skewer entry's sprite on the child skewer_<index> of the scene
		// object named objective.
		GameObject obj_objective = GameObject.Find("objective");
		for(int i = 0; i < m_StageConfiguration.objective_skewer.Length; i++)
		{
			string name = "block_" + m_StageConfiguration.objective_skewer[i].ToString();
			Sprite sprite = m_SpriteArr[Array.IndexOf(m_SpriteNameArr, name)];
			obj_objective.transform.Find("skewer_" + i.ToString()).GetComponent<Image>().sprite = sprite;
		}
	}
	/// <summary>
	/// Static, so it is shared by every Stage; ShowCardMissonEffect sets it and StageInit clears
	/// it.
	/// </summary>
	static public bool cardMissonEffecting = false;
}
