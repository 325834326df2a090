/*
 * Builds the screen-effect panel from resources under the game UI root and hooks the global
 * UICamera drag and touch events. Any drag or touch clears the children of the panel's SubInfo
 * object, which InfoParent exposes. When the touch-effect setting is on, a touch also spawns a
 * copy of the panel's touch particle at the touch point, and that copy removes itself after its
 * duration.
 */
using UnityEngine;

public class ScreenEffectScene : MonoBehaviour
{
	private const string		SCENE_RES_PATH = "Prefabs/Effect/";
	private const string		EFFECT_PANEL_NAME = "ScreenEffectPanel";
	
	private GameObject			m_ScreenEffectPanelObj	= null;
	private GameObject			m_TouchEffectParticleObj = null;
	private GameObject			m_SubInfoObj = null;
	
	private	ParticleSystem		m_TouchEffectParticle = null;
	
	private ConfigData			m_ConfigData	= null;
	
	/// <summary>
	/// Call this before InfoParent is used. It creates the panel and makes every UICamera drag
	/// and touch clear the SubInfo children.
	/// </summary>
	public void Init()
	{
		m_ConfigData = DM.Inst.ConfigData;
		
		FindGameObjects();
		
		UICamera.onDrag += DestroySubItem;
		UICamera.onTouch += onTouch;
	}
	
	public GameObject InfoParent
	{
		get { return m_SubInfoObj; }
	}
	
	//////////////////////////////////////////////////////////////////////////
	//private member function
	private void DestroySubItem( GameObject obj, Vector2 delta )
	{
		if( m_SubInfoObj != null )
		{
			GL.Inst.DestroyChildren( m_SubInfoObj.transform );
		}
	}
	
	private void onTouch( GameObject obj )
	{
		if( m_SubInfoObj != null )
		{
			GL.Inst.DestroyChildren( m_SubInfoObj.transform );
		}
		
		if( !m_ConfigData.TouchEffectOn )
		{
			return;
		}
		
		// The ray origin from the last event's screen position is the touch point in world space
		// on the UI camera's near plane.
		MakeTouchEffect( UICamera.mainCamera.ScreenPointToRay( UICamera.lastEventPosition ).origin );
	}
	
	private void FindGameObjects()
	{
		// The panel prefab is renamed to drop Unity's clone suffix, and it must contain the
		// children Effect/TouchEffect and SubInfo.
		m_ScreenEffectPanelObj = (GameObject.Instantiate( Resources.Load(SCENE_RES_PATH+EFFECT_PANEL_NAME) ) as GameObject);
		m_ScreenEffectPanelObj.name = EFFECT_PANEL_NAME;
		m_ScreenEffectPanelObj.transform.parent = GL.Inst.GameUIRootObj.transform;
		
		m_TouchEffectParticleObj = m_ScreenEffectPanelObj.transform.Find("Effect/TouchEffect").gameObject;
		m_TouchEffectParticle = m_TouchEffectParticleObj.GetComponent<ParticleSystem>();
		
		m_SubInfoObj = m_ScreenEffectPanelObj.transform.Find("SubInfo").gameObject;
	}
	
	private ParticleSystem MakeTouchEffect( Vector3 position )
	{
		// The clone is kept inactive while it is moved to the touch point and parented to the
		// panel, then switched on.
		ParticleSystem NewObject = GameObject.Instantiate(m_TouchEffectParticle) as ParticleSystem;
		ParticleSystem.MainModule newObjectMain = NewObject.main;
		
		NewObject.gameObject.SetActive(false);
		
		NewObject.transform.position = position;
		
		NewObject.transform.parent = m_ScreenEffectPanelObj.transform;
		
		NewObject.gameObject.SetActive(true);
		
		// Removed after the main module's duration in seconds.
		GameObject.Destroy( NewObject.gameObject, newObjectMain.duration );
		
		return NewObject;
	}
}
