/*
 * Shows one quest reward as an icon and a text line built from m_RewardData. Awake finds the
 * children and builds the text, so m_RewardData must be set before Awake runs. For most reward
 * types the text is a localized name followed by the count, and a negative count is wrapped in
 * colour tags. RewardWidth gives the width used to lay out rewards side by side. ShowRewardEffect
 * starts the shared reward effect rising from this item's position.
 */
using UnityEngine;
using System.Text;

[AddComponentMenu("Project/Popup/QuestListPopup/QuestRewardItemUI")]
public class QuestRewardItemUI : MonoBehaviour {

  /// <summary>
  /// Passed to StringUtil.GetCountString as the cap for every count shown.
  /// </summary>
  protected const long COUNT_MAX = 999999;
  protected const float MIN_WIDTH_SIZE = 110f;
  protected const float DEFAULT_GAP_SIZE = 5f;
  
  public MissionRewardData m_RewardData = null;

  protected GameObject m_IconSpriteObj;
  protected GameObject m_TitleLabelObj;

  protected UISprite m_IconSprite;
  protected UILabel m_TitleLabel;

  void Awake() {
    FindGameObjects();
    SetUIData(); 
  }

  /// <summary>
  /// The width of all widgets under this transform, at least MIN_WIDTH_SIZE, plus the gap. A width
  /// of 80 gives 115, and a width of 150 gives 155.
  /// </summary>
  public float RewardWidth {
    get {
      Bounds bounds = NGUIMath.CalculateRelativeWidgetBounds(transform);
      return Mathf.Max(MIN_WIDTH_SIZE, bounds.size.x) + DEFAULT_GAP_SIZE;
    }
  }
  
  public void ShowRewardEffect(float duration, float delay) {
    // Starts from the world position with z set to 0. The effect ends 70 units higher and grows
    // from scale 0.6 to 0.7.
    Vector3 convertLocalPos = gameObject.transform.position;
    convertLocalPos.z = 0f;
    Vector3 targetLocalPos = new Vector3(convertLocalPos.x, convertLocalPos.y + 70f, convertLocalPos.z);
    Vector3 beginScale = new Vector3(0.6f, 0.6f, 0.6f);  
    Vector3 endScale = new Vector3(0.7f, 0.7f, 0.7f);
    
    // The data, the start and end positions, the two scales and the duration go to the effect as
    // one object array in this order, and the effect starts after the given delay.
    object[] args = { m_RewardData, convertLocalPos, targetLocalPos, beginScale, endScale, duration };
    GL.Inst.EffectMgr.ShowEffect(null, GLEnum.EffectType.CommonRewardEffect, args, delay);
  }

  void FindGameObjects() {
    m_IconSpriteObj = transform.Find("IconSprite").gameObject;
    m_TitleLabelObj = transform.Find("LabelOffset/TitleLabel").gameObject;

    m_IconSprite = m_IconSpriteObj.GetComponent<UISprite>();
    m_TitleLabel = m_TitleLabelObj.GetComponent<UILabel>();
  }

  /// <summary>
  /// Virtual, so subclasses can build the content differently. Both children stay hidden while the
  /// text is built and are shown together at the end.
  /// </summary>
  protected virtual void SetUIData() {
    m_IconSpriteObj.SetActive(false);
    m_TitleLabelObj.SetActive(false);

    StringBuilder stringBuilder = new StringBuilder();
    switch (m_RewardData.RewardType) {
    case GLEnum.QuestRewardType.PreferPoint:
      // RewardTarget is looked up as an NPC. The name prefix is added only when the NPC is found,
      // but the count is added either way.
      VisualNovelNPCData npcData = DM.Inst.VNDataMgr.GetNPCData( m_RewardData.RewardTarget);
      
      m_IconSprite.spriteName = SNConst.GetQuestRewardIconSpriteName(m_RewardData.RewardType);        
      if (npcData != null) {
        stringBuilder.Append( GL.Inst.LocalStringMgr.GetButtonString( GLEnum.ButtonStringType.QuestRewardNameFormat, npcData.Name));
      }
      // A negative count is drawn in LACK_RESOURCES_COLOR between the NGUI colour start and end
      // tags.
      if (m_RewardData.RewardCount < 0) {        
        stringBuilder.Append( StringUtil.NGUIColorStartSimbol(CLConst.LACK_RESOURCES_COLOR) );      
        stringBuilder.Append( StringUtil.GetCountString(COUNT_MAX, m_RewardData.RewardCount) );      
        stringBuilder.Append( StringUtil.NGUIColorEndSimbol() );
      } else {
        stringBuilder.Append( StringUtil.GetCountString(COUNT_MAX, m_RewardData.RewardCount) );
      }
      break;      
      
    // ArmUnit, TakeHeroCard, ExchangeHeroCard and HeroItem add no text and leave the icon sprite
    // unchanged. Both objects are still shown below.
    case GLEnum.QuestRewardType.ArmUnit:    
      break;
           
    case GLEnum.QuestRewardType.TakeHeroCard:
    case GLEnum.QuestRewardType.ExchangeHeroCard:
      break;
      
    case GLEnum.QuestRewardType.TempleFreeUpdate:
      m_IconSprite.spriteName = SNConst.GetQuestRewardIconSpriteName(m_RewardData.RewardType);
      // A fixed localized name is put into QuestRewardNameFormat. The TradeGoods and VIPPoint
      // cases below follow the same pattern with their own name strings.
      stringBuilder.Append(GL.Inst.LocalStringMgr.GetButtonString( GLEnum.ButtonStringType.QuestRewardNameFormat, GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.TempleFreeUpdate)));
      if (m_RewardData.RewardCount < 0) {        
        stringBuilder.Append( StringUtil.NGUIColorStartSimbol(CLConst.LACK_RESOURCES_COLOR) );      
        stringBuilder.Append( StringUtil.GetCountString(COUNT_MAX, m_RewardData.RewardCount) );      
        stringBuilder.Append( StringUtil.NGUIColorEndSimbol() );
      } else {
        stringBuilder.Append( StringUtil.GetCountString(COUNT_MAX, m_RewardData.RewardCount) );
      }
      break;
      
    case GLEnum.QuestRewardType.HeroDrillCard:
      m_IconSprite.spriteName = SNConst.GetQuestRewardIconSpriteName(m_RewardData.RewardType);
      stringBuilder.Append(GL.Inst.LocalStringMgr.GetButtonString( GLEnum.ButtonStringType.QuestRewardNameFormat, GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.RewardHeroDrillCard)));
      if (m_RewardData.RewardCount < 0) {        
        stringBuilder.Append( StringUtil.NGUIColorStartSimbol(CLConst.LACK_RESOURCES_COLOR) );      
        stringBuilder.Append( StringUtil.GetCountString(COUNT_MAX, m_RewardData.RewardCount) );      
        stringBuilder.Append( StringUtil.NGUIColorEndSimbol() );
      } else {
        stringBuilder.Append( StringUtil.GetCountString(COUNT_MAX, m_RewardData.RewardCount) );
      }
      break;
      
    case GLEnum.QuestRewardType.TradeGoods:
      m_IconSprite.spriteName = SNConst.GetQuestRewardIconSpriteName(m_RewardData.RewardType);
      stringBuilder.Append(GL.Inst.LocalStringMgr.GetButtonString( GLEnum.ButtonStringType.QuestRewardNameFormat, GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.RewardTradeGoods)));
      if (m_RewardData.RewardCount < 0) {        
        stringBuilder.Append( StringUtil.NGUIColorStartSimbol(CLConst.LACK_RESOURCES_COLOR) );      
        stringBuilder.Append( StringUtil.GetCountString(COUNT_MAX, m_RewardData.RewardCount) );      
        stringBuilder.Append( StringUtil.NGUIColorEndSimbol() );
      } else {
        stringBuilder.Append( StringUtil.GetCountString(COUNT_MAX, m_RewardData.RewardCount) );
      }
      break;
      
    case GLEnum.QuestRewardType.VIPPoint:
      m_IconSprite.spriteName = SNConst.GetQuestRewardIconSpriteName(m_RewardData.RewardType);
      stringBuilder.Append(GL.Inst.LocalStringMgr.GetButtonString( GLEnum.ButtonStringType.QuestRewardNameFormat, GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.RewardVIPPoint)));
      if (m_RewardData.RewardCount < 0) {        
        stringBuilder.Append( StringUtil.NGUIColorStartSimbol(CLConst.LACK_RESOURCES_COLOR) );      
        stringBuilder.Append( StringUtil.GetCountString(COUNT_MAX, m_RewardData.RewardCount) );      
        stringBuilder.Append( StringUtil.NGUIColorEndSimbol() );
      } else {
        stringBuilder.Append( StringUtil.GetCountString(COUNT_MAX, m_RewardData.RewardCount) );
      }
      break;
      
    case GLEnum.QuestRewardType.HeroItem:
      break;  
      
    default:
      // Every other type gets its type icon and the count alone, with no name prefix.
      m_IconSprite.spriteName = SNConst.GetQuestRewardIconSpriteName(m_RewardData.RewardType);  
      if (m_RewardData.RewardCount < 0) {        
        stringBuilder.Append( StringUtil.NGUIColorStartSimbol(CLConst.LACK_RESOURCES_COLOR) );      
        stringBuilder.Append( StringUtil.GetCountString(COUNT_MAX, m_RewardData.RewardCount) );      
        stringBuilder.Append( StringUtil.NGUIColorEndSimbol() );
      } else {
        stringBuilder.Append( StringUtil.GetCountString(COUNT_MAX, m_RewardData.RewardCount) );
      }
      break;
    }  
    
    m_TitleLabel.text = stringBuilder.ToString();    
    m_IconSpriteObj.SetActive(true);
    m_TitleLabelObj.SetActive(true);    
  }
}
