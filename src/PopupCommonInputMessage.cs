/*
 * Forwards input events from a UIInput on the same object to the method named in m_FunctionName on
 * m_Target, using SendMessage. m_Trigger selects which of the two events is relayed, and the other
 * is dropped. Every event is also dropped while the target is null or the method name is empty.
 */
using UnityEngine;

[AddComponentMenu ("Project/Popup/Common/PopupCommonInputMessage")]
public class PopupCommonInputMessage : MonoBehaviour
{
	public enum Trigger
	{
		OnInput,
		OnKey,
	}
	
	public GameObject m_Target;
	public string m_FunctionName;
	public Trigger m_Trigger;
	
	UIInput m_Input;
	
	// Use this for initialization
	void Start ()
	{
		m_Input = GetComponent<UIInput>();
	}
	
	/************************************************************************
	 * Event Functions
	 ************************************************************************/
	void OnInput(string text)
	{
		if ( m_Target == null || string.IsNullOrEmpty( m_FunctionName ) || m_Trigger != Trigger.OnInput )
		{
			return;
		}

		if ( GL.Inst.Platform == RuntimePlatform.IPhonePlayer ||
			 GL.Inst.Platform == RuntimePlatform.Android )
		{
			// text 그대로 사용
			text = string.IsNullOrEmpty( text ) ? string.Empty : text;
		}
		else
		{
			// 일반적인 에디터( 웹 )에서는 text 파라미터를 받지 못함
			text = m_Input == null || string.IsNullOrEmpty( m_Input.value ) ? string.Empty : m_Input.value;
		}
		
		// DontRequireReceiver means a target without the named method raises no error.
		m_Target.SendMessage(m_FunctionName, text, SendMessageOptions.DontRequireReceiver);
	}
	
	// Key message if active
	void OnKey (KeyCode keyCode)
	{
		if ( m_Target == null || string.IsNullOrEmpty( m_FunctionName ) || m_Trigger != Trigger.OnKey )
		{
			return;
		}
		
		m_Target.SendMessage (m_FunctionName, keyCode, SendMessageOptions.DontRequireReceiver);
	}
}
