/*
 * Shows the replay list for one visual novel category as a full-screen popup. It loads its prefab,
 * adds the contents component and passes it the category and replay list, and uses the category
 * title as the frame title. Both public fields must be set before InitScripts and
 * SetCommonFrameUIData run.
 */
using UnityEngine;
using System.Collections.Generic;

public class VisualNovelReplayPopup : MiniFramePopupBase {
  
  const float POPUP_WIDTH = 620;
  const float POPUP_HEIGHT = 600;

  public VisualNovelCategoryData m_VisualNovelCategoryData = null;
  public List<VisualNovelReplayData.ReplayData> m_VNReplayDataList = null;

  GameObject m_ContentsUIObj = null;
  VisualNovelReplayPopupContentsUI m_ContentsUI = null;
  
  public override void LoadPopup() {
    base.LoadPopup();
  }

  public override void LateLoadPopup() {
    base.LateLoadPopup();
  }
  
  public override void DestroyPopup() {
    base.DestroyPopup();
  }
 
  protected override void InitVariables() {
    base.InitVariables();

    // Uses the full UI camera screen size instead of the POPUP_WIDTH and POPUP_HEIGHT constants.
    m_PopupWidth = GL.Inst.UICameraScreenSize.x;
    m_PopupHeight = GL.Inst.UICameraScreenSize.y;
  }

  protected override void FindGameObjects() {
    // Creates the popup from Resources and parents it under the game UI root. The base call comes
    // last, after this class's fields are assigned.
    m_PopupRootObj = Object.Instantiate(Resources.Load( "Prefabs/Popup/VisualNovelReplayPopup")) as GameObject;
    m_PopupRootObj.transform.parent = GL.Inst.GameUIRootObj.transform;
    m_PopupPanelObj = m_PopupRootObj.transform.Find( "PopupPanel").gameObject;
    
    m_ContentsUIObj = m_PopupPanelObj.transform.Find("ContentsUI").gameObject;

    base.FindGameObjects();
  }
  
  protected override void InitScripts() {    
    // The contents component receives the panel and both data fields before the base InitScripts
    // runs.
    m_ContentsUI = m_ContentsUIObj.AddComponent<VisualNovelReplayPopupContentsUI>();
    m_ContentsUI.m_VisualNovelReplayPopupPanel = m_PopupPanel;
    m_ContentsUI.m_VisualNovelCategoryData = m_VisualNovelCategoryData;
    m_ContentsUI.m_VNReplayDataList = m_VNReplayDataList;
    
    base.InitScripts();
  }

  protected override void SetCommonFrameUIData() {
    m_CommonFrameUI.Title = m_VisualNovelCategoryData.CategoryTitle;
  }
}
