/*
 * Draws a corps emblem from two sprites, a flag and a mark, both taken from the arm-unit profile
 * atlas. Each sprite's name and tint are looked up by ID. A failed lookup falls back to the
 * default entry for that symbol type, and then to an empty name or white. The flag is turned a
 * quarter turn and pushed m_FlagOffset to one side, depending on m_FlagSide.
 */
using UnityEngine;

public class CommonCorpsFlagUI : MonoBehaviour 
{
	
	public int m_MarkID = 0;
	public int m_MarkColorID = 0;
	public int m_FlagID = 0;
	public int m_FlagColorID = 0;
	public float m_FlagOffset = 20;
	
	public enum FlagSide
	{
		Left,
		Right
	}
	public FlagSide m_FlagSide = FlagSide.Left;
	
	
	private GameObject m_FlagSpriteObj = null;
	private GameObject m_MarkSpriteObj = null;
	
	private UISprite m_FlagSprite = null;
	private UISprite m_MarkSprite = null;
	
	/// <summary>
	/// Re-applies the IDs and side after they change. It uses references cached in Start, so it
	/// works only after Start has run.
	/// </summary>
	public void UpdateUI()
	{
		SetUIData();
	}
	
	// Use this for initialization
	private void Start () 
	{
		FindGameObjects();
		SetUIData();
	}
	
	private void FindGameObjects()
	{
		UIAtlas atlas = GL.Inst.LoadResMgrArmUnitProfileAtlas();
		m_FlagSpriteObj = transform.Find("FlagSprite").gameObject;
		m_MarkSpriteObj = transform.Find("MarkSprite").gameObject;
		
		m_FlagSprite	= m_FlagSpriteObj.GetComponent<UISprite>();
		m_FlagSprite.atlas = atlas;
		
		m_MarkSprite	= m_MarkSpriteObj.GetComponent<UISprite>();
		m_MarkSprite.atlas = atlas;
		
	}
	
	private void SetUIData()
	{
		m_FlagSprite.spriteName = GetCurrectSpriteName(GLEnum.UserSymbolType.Flag);
		m_FlagSprite.color = GetCurrectColor(GLEnum.UserSymbolType.Flag);
		
		m_MarkSprite.spriteName = GetCurrectSpriteName(GLEnum.UserSymbolType.Mark);
		m_MarkSprite.color = GetCurrectColor(GLEnum.UserSymbolType.Mark);
		
		bool isLeft = m_FlagSide == FlagSide.Left;
		
		// The rotation is built from Euler angles around the z axis.
		m_FlagSpriteObj.transform.localRotation = Quaternion.Euler(0, 0, isLeft ? 90 : -90);
		// Left turns the flag +90 degrees and moves it to +m_FlagOffset; Right turns it -90 and
		// moves it to -m_FlagOffset. With the default of 20, x is 20 or -20.
		m_FlagSpriteObj.transform.localPosition = new Vector3(isLeft ? m_FlagOffset : -m_FlagOffset, 0, 0);
	}
	
	private string GetCurrectSpriteName(GLEnum.UserSymbolType symbolType)
	{
		ManageInfoData.UserSymbolData symbolData = null;
		
		// The ID lookup is tried first. When it finds nothing, the default for the symbol type is
		// used, and when both fail the sprite name is empty.
		int currectID = symbolType == GLEnum.UserSymbolType.Mark ? m_MarkID : m_FlagID;
		
		symbolData = DM.Inst.ManageData.GetUserSymbolData( currectID );
		
		if(symbolData == null)
			symbolData = DM.Inst.ManageData.GetUserSymbolData(symbolType);
		
		return symbolData == null ? string.Empty : symbolData.ProfileSpriteName;
	}
	
	private Color GetCurrectColor(GLEnum.UserSymbolType symbolType) {
		ManageInfoData.UserSymbolColorData symbolColorData = null;
		// Uses the same fallback as the sprite names, ending in white.
		int currectID = symbolType == GLEnum.UserSymbolType.Mark ? m_MarkColorID : m_FlagColorID;
		
		symbolColorData = DM.Inst.ManageData.GetUserSymbolColorData( currectID );
		
		if(symbolColorData == null)
			symbolColorData = DM.Inst.ManageData.GetUserSymbolColorData(symbolType);
		
		return symbolColorData == null ? Color.white : symbolColorData.Color;
	} 
}
