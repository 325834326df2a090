using UnityEngine;

/// <summary>
/// Small structs shared by the frame UIs.
/// </summary>
public class GLStruct
{
	/// <summary>
	/// One tab button of a tabbed frame. A struct, so an array of them is filled slot by slot.
	/// </summary>
	public struct TabButton
	{
		public GameObject m_TabBtnObj;
		public GameObject m_NewBtnObj;
		public UIButtonScale m_TabBtnScale;
		public UISprite m_TabBtnBGSprite;
		public UILabel m_TabBtnLabel;
	}
}
