/*
 * Covers scene changes with a full-screen fade panel: a sine-eased fade-out while the next scene
 * is launched, and a fade-in that hides the panel once it finishes. The constructor and
 * LaunchNextScene choose the fade color through SetCloudMode. It is white in cloud mode, which
 * needs scene effects switched on and both scene types to be territory, shrine, kingdom or world
 * scenes, and black otherwise. LoadScene must run before DoFadeIn or DoFadeOut, because
 * FindGameObjects fills the panel and sprite references they write to. Each UpdateScene advances
 * the running fade and calls the OnFadeInEnd or OnFadeOutEnd hook when it completes.
 */
using UnityEngine;
using GameDataEnum = GLEnum;

public class FadableScene : SceneBase
{
	#region ===== Protected Fields...
	private const string SCENE_RES_PATH 	= "Prefabs/FadableScene/";
	private const string FADABLE_PANEL_NAME	= "FadablePanel";
	private const string FADABLE_PLANE_NAME	= "FadablePlane";
	private const string FADABLE_CLOUD_NAME	= "CloudPlane";
	private const string BG_PANEL_NAME		= "BGPanel";

	private const float DEFAULT_FADEIN_DURATION		= 0.5f;
	private const float DEFAULT_FADEOUT_DURATION	= 0.5f;

	private const float X_START_POS		= 1500f;
	private const float X_END_POS		= 700f;
	private const float Y_START_POS		= 900f;
	private const float Y_END_POS		= 300f;

	protected bool 				m_ShowBGPattern		= true;
	protected GameObject		m_FadablePanelObj;
	protected GameObject		m_FadablePlaneObj;
	protected UIPanel			m_FadablePanel;
	protected UISprite			m_FadablePlane;

	protected GameObject		m_BGPanelObj;
	protected GameObject		m_BGSpriteObj;
	protected GameObject		m_EmptyBGSpriteObj;
	protected UISprite			m_BGSprite;
	protected UISprite			m_EmptyBGSprite;
	protected Color 			m_BGColor 			= Color.white;

	private GameObject			m_DecoObj;

	protected float				m_FadeInDuration;
	protected float				m_FadeOutDuration;

	private float				m_FadeInDeltaTime;
	private float 				m_FadeOutDeltaTime;

	private bool				m_DoFadeIn;
	private bool				m_DoFadeOut;

	private Color 				m_FadeColor;
	private Color				m_CurrColor;
	private ConfigData 			m_ConfigData;
	/// <summary>
	/// Static, so it is shared by every instance; each constructor resets it and SetCloudMode then
	/// recomputes it.
	/// </summary>
	private static bool 		m_IsCloudMode;
	#endregion

	// Constructor ==========================================================>
	public FadableScene()
	{
		m_FadeInDuration	= DEFAULT_FADEIN_DURATION;
		m_FadeOutDuration	= DEFAULT_FADEOUT_DURATION;

		m_FadeInDeltaTime	= 0f;
		m_FadeOutDeltaTime	= 0f;

		m_DoFadeIn			= false;
		m_DoFadeOut			= false;
		m_IsCloudMode		= false;

		// Must be assigned before SetCloudMode below, which reads SceneEffectOn from it.
		m_ConfigData		= DM.Inst.ConfigData;

		// Picks the cloud mode and fade color for the transition into this scene, from the scene
		// manager's previous and current scene types.
		SetCloudMode(GL.Inst.SceneMgr.PrevSceneType, GL.Inst.SceneMgr.CurrSceneType);
	}

	// Loading Scene ========================================================>
	public override void LoadScene() 
	{
		PrepareLoadScene();

		// ## Game Objects 찾기...
		FindGameObjects();

		// Applies the color chosen in the constructor; this has to follow FindGameObjects, which
		// is what sets m_FadablePlane.
		m_FadablePlane.color = m_CurrColor;
	}

	public override void LaunchNextScene(GLEnum.SceneType nextSceneType, bool isReload)
	{
		if(GL.Inst.IsInitManager) {}

		GameDataEnum.SceneType currSceneType = GL.Inst.SceneMgr.CurrSceneType;
		SetCloudMode(currSceneType, nextSceneType);

		// Only a different scene or an explicit reload starts a transition. Asking for the current
		// scene without reload does nothing more, although SetCloudMode above has already
		// recomputed the mode and color.
		if(currSceneType != nextSceneType || isReload)
		{
			GL.Inst.PopupMgr.CloseAllPopup();
			GL.Inst.EffectMgr.DestroyAllEffects();
			
			// The fade-out starts first and the same m_FadeOutDuration goes to the scene manager,
			// so the launch is given the fade's length.
			DoFadeOut();
			GL.Inst.SceneMgr.LaunchScene(nextSceneType, m_FadeOutDuration, isReload);
		}
	}

	public override void DestroyScene()
	{
	}

	// Update Scene =========================================================>
	public override void UpdateScene() 
	{
		// DoFadeIn and DoFadeOut each clear the other flag, so at most one of these runs in a
		// frame.
		if(m_DoFadeIn)	DoFadeInUpdate();
		if(m_DoFadeOut)	DoFadeOutUpdate();
	}

	

	// Property =============================================================>
	protected Color FadeColor
	{
		get { return m_FadeColor; }
		set { m_FadeColor = value; }
	}

	protected float FadeInDuration
	{
		get { return m_FadeInDuration; }
		set { m_FadeInDuration = value; }
	}

	protected float FadeOutDuration
	{
		get { return m_FadeOutDuration; }
		set { m_FadeOutDuration = value; }
	}

	protected bool IsFadeIn
	{
		get { return m_DoFadeIn; }
	}

	protected bool IsFadeOut
	{
		get { return m_DoFadeOut; }
	}
	

	// Public Methods =======================================================>
	protected void DoFadeIn()
	{
		// Does not set the panel alpha; the first DoFadeInUpdate sets it close to 1. Calling this
		// during a fade-out switches direction, because the out flag is cleared.
		m_FadablePlane.color	= m_CurrColor = m_FadeColor;
		m_FadablePanelObj.SetActive(true);

		m_FadeInDeltaTime 	= 0;
		m_DoFadeOut			= false;
		m_DoFadeIn			= true;
	}
	
	protected void DoFadeOut()
	{
		m_FadablePlane.color	= m_CurrColor = m_FadeColor;
		// The panel is shown fully transparent so the fade-out can raise it from 0.
		m_FadablePanel.alpha	= 0.0f;
		m_FadablePanelObj.SetActive(true);

		m_FadeOutDeltaTime 	= 0;
		m_DoFadeIn			= false;
		m_DoFadeOut			= true;
	}

	/// <summary>
	/// LoadScene calls this before looking up any objects; overrides should call base to keep
	/// building the scene sound list.
	/// </summary>
	protected virtual void PrepareLoadScene()
	{
		// 사운드 리스트 생성
		GL.Inst.SoundMgr.MakeSceneSoundList(GL.Inst.SceneMgr.CurrSceneType);
	}

	protected virtual void OnFadeInEnd()
	{
	}

	protected virtual void OnFadeOutEnd()
	{
	}

	// protected ============================================================>
	private void FindGameObjects()
	{
		// Find FadablePlane for Animation
		{
			// The panel lives under the UI root and is reused across scenes; it is built from the
			// prefab only when no child of that name exists yet.
			Transform 			transform 	= GL.Inst.GameUIRootObj.transform.Find("FadablePanel");
			if(transform == null)
			{
				m_FadablePanelObj	= Object.Instantiate(Resources.Load(SCENE_RES_PATH + "FadablePanel")) as GameObject;
				m_FadablePanelObj.name = "FadablePanel";
				m_FadablePanelObj.transform.parent = GL.Inst.GameUIRootObj.transform;
				
				m_FadablePlaneObj	= m_FadablePanelObj.transform.Find("FadablePlane").gameObject;
				m_DecoObj			= m_FadablePanelObj.transform.Find("DecoObject").gameObject;
				// FadablePanel Anchors
				UIPanel panel 	= m_FadablePanelObj.GetComponent<UIPanel>();
				// Truncated to int: with a UI camera size of 640 this gives 64, so each edge of
				// the panel is anchored 64 units beyond the camera's edge.
				int cameraSize 	= (int)(GL.Inst.UICameraSize * 0.1f);
				
				panel.updateAnchors 		= UIRect.AnchorUpdate.OnStart;
				panel.leftAnchor.target 	= GL.Inst.UICamera.transform;
				panel.leftAnchor.absolute 	= -cameraSize;
				
				panel.rightAnchor.target 	= GL.Inst.UICamera.transform;
				panel.rightAnchor.absolute 	= cameraSize;
				
				panel.topAnchor.target 		= GL.Inst.UICamera.transform;
				panel.topAnchor.absolute 	= cameraSize;
				
				panel.bottomAnchor.target 	= GL.Inst.UICamera.transform;
				panel.bottomAnchor.absolute = -cameraSize;
				
				panel.ResetAnchors();
				
				
				// Adds two rotating decorations at depths 1 and 2, spinning in opposite directions
				// with periods of 8 s and 5 s, under a parent that is then deactivated.
				AddIntroDeco(0, false, 8f);															
			    AddIntroDeco ( 1, true, 5f );

				m_DecoObj.SetActive( false );

			}
			else
			{

				m_FadablePanelObj	= transform.gameObject;
				m_FadablePlaneObj	= transform.Find("FadablePlane").gameObject;
				m_DecoObj			= transform.Find("DecoObject").gameObject;
			}

			m_FadablePanel		= m_FadablePanelObj.GetComponent<UIPanel>();
			m_FadablePlane		= m_FadablePlaneObj.GetComponent<UISprite>();
		}

		// Find BGLayer
		{
			// The BG panel is optional; without it the BG sprite fields stay null, and
			// SetEmptyBGColor only stores the color.
			Transform transform = GL.Inst.GameUIRootObj.transform.Find("BGPanel");
			
			if(transform != null)
			{
				m_BGSpriteObj	= transform.Find("BGSprite").gameObject;
				m_EmptyBGSpriteObj	= transform.Find("EmptyBGSprite").gameObject;
				m_BGSprite 			= m_BGSpriteObj.GetComponent<UISprite>();
				m_EmptyBGSprite 	= m_EmptyBGSpriteObj.GetComponent<UISprite>();
				
				// m_ShowBGPattern and m_BGColor take effect only here, so changes made after
				// LoadScene need SetEmptyBGColor or a reload.
				m_BGSpriteObj.SetActive(m_ShowBGPattern);
				m_EmptyBGSprite.color = m_BGColor;
			}
		}
	}

	private void AddIntroDeco( int decoNum ,bool Direction ,float duration)
	{
		// Default spot for a decoration, 70 units below the centre of its parent.
		Vector3 pos = new Vector3(0,-70,10);
		AddIntroDeco(decoNum, Direction, duration, pos);
	}
	
	private void AddIntroDeco( int decoNum ,bool Direction ,float duration ,Vector3 position)
	{
		GameObject deco 	= new GameObject();
		deco.name 			= "StartIntroDeco";
		deco.layer 			= m_FadablePanelObj.layer;
		deco.transform.parent 		= m_DecoObj.transform;
		
		UITexture texture 			= deco.AddComponent<UITexture>();
		texture.mainTexture 		= GL.Inst.LoadStartDecoTexture(decoNum);
		texture.MakePixelPerfect();
		// Depth follows the index, so decoration 1 draws above decoration 0.
		texture.depth 				= decoNum+1;
		
		TweenRotation animation 	= deco.AddComponent<TweenRotation>();
		animation.from 				= Vector3.zero;
		// true spins +360 degrees about z and false spins -360; with Loop style the turn repeats
		// every duration seconds.
		animation.to 				= new Vector3( 0 , 0 , Direction ? 360f : -360f );
		animation.style 			= UITweener.Style.Loop;
		animation.duration 			= duration;
		
		deco.transform.localPosition= position;
		deco.transform.localScale = new Vector3 ( 0.8f, 0.8f, 1.0f );
	}
	
	private void DoFadeInUpdate()
	{
		float alpha = 1f;

		// 시간 검사
		if(m_FadeInDeltaTime < m_FadeInDuration)
		{
			m_FadeInDeltaTime += Time.deltaTime;

			// Maps elapsed time to 0..π/2, so alpha = 1 - sin eases out from 1 to 0. With a 0.5 s
			// duration at 0.25 s: factor = π/4 and alpha ≈ 0.293. The last step can overshoot the
			// duration, and the else branch on the next frame forces 0.
			float factor	= m_FadeInDeltaTime / m_FadeInDuration * 0.5f * Mathf.PI;
			alpha 			= 1 - Mathf.Sin(factor);
		}
		else
		{
			// Runs one frame after time runs out; it hides the panel and calls the hook once, then
			// alpha 0 is still written below.
			alpha 				= 0;
			m_FadeInDeltaTime 	= 0;
			m_DoFadeIn			= false;
			
			m_FadablePanelObj.SetActive(false);
			OnFadeInEnd();
		}

		// 알파값 조정
		m_FadablePanel.alpha= alpha;
		UpdateEffect(alpha);
	}

	private void DoFadeOutUpdate()
	{
		float alpha = 0f;

		// 시간 검사
		if(m_FadeOutDeltaTime < m_FadeOutDuration)
		{
			m_FadeOutDeltaTime += Time.deltaTime;

			float factor	= m_FadeOutDeltaTime / m_FadeOutDuration * 0.5f * Mathf.PI;
			// Mirror of the fade-in: alpha = sin rises from 0 to 1; with a 0.5 s duration at 0.25
			// s it is ≈ 0.707.
			alpha 			= Mathf.Sin(factor);
		}
		else
		{
			// The panel stays active and opaque, so the screen remains covered after the fade-out;
			// DoFadeOut resets the timer before any later fade-out.
			alpha 				= 1f;
			m_FadeOutDeltaTime 	= 1f;	// 결과 이미지 유지를 위해 alpha를 1로 유지.
			m_DoFadeOut			= false;

			OnFadeOutEnd();
		}

		// 알파값 조정
		m_FadablePanel.alpha = alpha;
		UpdateEffect(alpha);
	}

	private void SetCloudMode(GLEnum.SceneType sceneType1, GLEnum.SceneType sceneType2)
	{
		if(m_ConfigData.SceneEffectOn && 
		   (sceneType1 == GLEnum.SceneType.TerritoryScene || sceneType1 == GLEnum.SceneType.ShrineScene
		   || sceneType1 == GLEnum.SceneType.KingdomScene || sceneType1 == GLEnum.SceneType.WorldScene) && 
		   (sceneType2 == GLEnum.SceneType.TerritoryScene || sceneType2 == GLEnum.SceneType.ShrineScene
				 || sceneType2 == GLEnum.SceneType.KingdomScene || sceneType2 == GLEnum.SceneType.WorldScene))
			m_IsCloudMode = true;
		else
			m_IsCloudMode = false;

		// Sets both the working color and the color DoFadeIn/DoFadeOut apply to the plane.
		m_CurrColor = FadeColor = m_IsCloudMode ? Color.white : Color.black;
	}
	
	protected virtual void UpdateEffect(float alpha)
	{
		// Outside cloud mode only the panel alpha fades; in cloud mode the plane sprite's own
		// alpha follows too. This method is virtual so subclasses can add effects per fade frame.
		if(!m_IsCloudMode)
			return;

		m_FadablePlane.alpha = alpha;
	}

	/// <summary>
	/// Returns a camera local position centred on focusObj but pulled back inside the draggable
	/// camera's bounds when the view is at the given orthographic size. It returns zero when there
	/// is no focus object, and the z value is dropped.
	/// </summary>
	protected Vector2 GetTargetPos(GameObject focusObj, GameObject camObj, float size)
	{
		if(focusObj == null)		return Vector2.zero;
		
		Camera cam			= camObj.GetComponent<Camera>();
		Vector3 camCurrPos	= cam.transform.localPosition;
		
		// 구조물의 포지션		
		Vector3 strPos	= focusObj.transform.position;
		// Keeps the camera's depth so the converted point is a valid camera position in the
		// parent's local space.
		strPos.z = camCurrPos.z;
		strPos = cam.transform.parent.worldToLocalMatrix * 
			new Vector4(strPos.x , strPos.y, strPos.z, 1.0f);
		
		
		// World Scene, Bounds		
		
		UIDraggableCamera dragCam	= camObj.GetComponent<UIDraggableCamera>();
		
		Bounds bounds	= NGUIMath.CalculateAbsoluteWidgetBounds(dragCam.rootForBounds);
		Vector2 min			= new Vector2(bounds.min.x, bounds.min.y);
		Vector2 max			= new Vector2(bounds.max.x, bounds.max.y);
		
		// 구조물 포지션을 이용해 ConstrainRect 구함.
		cam.transform.localPosition	= strPos;
		// The camera is moved and resized only for a moment to read its viewport corners in world
		// space; both are set again below.
		cam.orthographicSize 		= size;
		
		Vector3 strLBPos 	= new Vector3(cam.rect.xMin * Screen.width, cam.rect.yMin * Screen.height, 0);
		Vector3 strRTPos 	= new Vector3(cam.rect.xMax * Screen.width, cam.rect.yMax * Screen.height, 0);
		strLBPos 			= cam.ScreenToWorldPoint(strLBPos);
		strRTPos 			= cam.ScreenToWorldPoint(strRTPos);
		
		cam.transform.localPosition	= camCurrPos;			// 복구!!!
		// Size is reset to CAMERA_ZOOM_DEF rather than to the value it had on entry.
		cam.orthographicSize 	= CAMERA_ZOOM_DEF;		// 복구!!!
		
		// ConstrainRect gives the offset needed to bring the viewport rectangle inside the bounds;
		// subtracting it shifts the target by that amount.
		Vector2 constrained	= NGUIMath.ConstrainRect(min, max, strLBPos, strRTPos);
		
		// 계산된 ConstrainRect를 이용해 Position 설정.					
		strPos.x -= constrained.x;
		strPos.y -= constrained.y;
		
		return strPos;
	}

	/// <summary>
	/// Stores the color even before the sprite exists, so FindGameObjects applies it on the next
	/// load.
	/// </summary>
	protected void SetEmptyBGColor(Color color)
	{
		m_BGColor = color;
		
		if(m_EmptyBGSprite != null)
			m_EmptyBGSprite.color = m_BGColor;
	}
}
