/*
 * Drives one visual-novel profile tile. Awake finds its child sprites and label, loads the profile
 * atlas with a lock icon as the default, matches every child's layer to the parent's, removes its
 * own UIPanel and routes profile-sprite clicks to m_ProfileClickCallBack. The parent fills the
 * public fields and calls UpdateProfileUI to apply the subtitle and sprite name. OnReplayBtnClick
 * loads the episode's scene data, resets the play log to the episode's last scene, registers a
 * replay and launches the visual novel scene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


//프로필 ( ProfileSprite ) 
//상하 그림자 ( NameBGSprite )
//회색 시간 아이콘 ( TimeIconSprite )
//흰색 글씨 스프라이트 ( TimeIconSprite )
//   흰색 글씨 텍스트 스트라이트 ( 퀘스트 이름, NoTime, LockText, LogEnd )
public class PopupCommonVNCategoryProfileUI : MonoBehaviour
{
    #region Variables
    //inspector hide variable
    public GLEnum.QuestType m_QuestType;
    public string m_SubTitle;
    public string m_ProfileSpriiteName;
    public int m_VisualNovelID;
    /// <summary>
    /// When non-empty, the name label moves down and the name background is hidden; the list is
    /// also passed on when the replay is registered.
    /// </summary>
    public List<int> m_VisualNovelIDList;

    // Popup Script Event Variable
    public System.Action m_ProfileClickCallBack = null;

    //Inspector Reference
    [SerializeField]
    private GameObject m_ProfileSpriteObj;      //ProfileSprite
    [SerializeField]
    private GameObject m_NameBGSpriteObj;       //NameBGSprite
    [SerializeField]
    private GameObject m_TimeIconSpriteObj;     //TimeIconSprite
    [SerializeField]
    private GameObject m_ProfileNameLabelObj;   //KR_Chap_ NameLabel | ProfileLabel
    [SerializeField]
    private GameObject m_MovieIconSpriteObj;

    [SerializeField]
    private UISprite m_ProfileSprite;           //ProfileSprite
    [SerializeField]
    private UISprite m_TimeIconSprite;          //TimeIconSprite
    [SerializeField]
    private UILabel m_ProfileNameLabel;         //NameLabel | LabelOffset -> ProfileLabel
    [SerializeField]
    private UIAtlas m_ProfileAtlas;             //Profile Atlas

    #endregion
    #region Initialize Methods
    //called by parent panel
    //called after awake , before start  
    public void UpdateProfileUI()
    {
        UpdateUIData();
    }

    void Awake()
    {
        FindGameObject();
        InitScripts();
        SetUIData();
    }

    void FindGameObject()
    {
        //find components
        //inspector reference
        m_ProfileSpriteObj = this.transform.Find("ProfileSprite").gameObject;       //ProfileSprite
        m_NameBGSpriteObj = this.transform.Find("NameBGSprite").gameObject;         //NameBGSprite
        m_TimeIconSpriteObj = this.transform.Find("TimeIconSprite").gameObject;     //TimeIconSprite
        m_ProfileNameLabelObj = this.transform.Find("LabelOffset/NameLabel").gameObject; //NameLabel | LabelOffset -> ProfileLabel
        m_MovieIconSpriteObj = this.transform.Find("MovieIconSprite").gameObject;
        m_ProfileSprite = m_ProfileSpriteObj.GetComponent<UISprite>();          //ProfileSprite
        m_ProfileNameLabel = m_ProfileNameLabelObj.GetComponent<UILabel>();     //NameLabel | LabelOffset -> ProfileLabel
        m_ProfileAtlas = GL.Inst.LoadResMgrQuestNBoardProfileAtlas();
        m_ProfileSprite.atlas = m_ProfileAtlas;
        // This default sprite stays until UpdateUIData receives a non-empty sprite name.
        m_ProfileSprite.spriteName = "icon_lock";


    }

    /// <summary>
    /// Copies the parent's layer onto this object and every descendant, since
    /// GetComponentsInChildren includes the object itself, so the tile falls under the same camera
    /// culling as its parent. Its own UIPanel is then removed immediately rather than at the end of
    /// the frame.
    /// </summary>
    void InitScripts()
    {
        //show same layer against Target Panel.
        if(this.transform.parent != null)
            if( this.gameObject.layer != this.transform.parent.gameObject.layer)
            {
                Transform[] childrenTransform = GetComponentsInChildren<Transform>();

                foreach (Transform transform in childrenTransform)
                    transform.gameObject.layer = this.transform.parent.gameObject.layer;
            }
        DestroyImmediate(this.GetComponent<UIPanel>());
        //UpdateButtonController
        GL.Inst.InstallButtonMsg(m_ProfileSpriteObj, gameObject, "OnProfileClick");
    }

    void SetUIData()
    {
        m_TimeIconSpriteObj.SetActive(false);
        m_MovieIconSpriteObj.SetActive(false);

        // The background shows only for a non-empty subtitle, and this is decided once here;
        // UpdateProfileUI later changes the label text but never this visibility.
        m_NameBGSpriteObj.SetActive(!string.IsNullOrEmpty(m_SubTitle));

        if (m_VisualNovelIDList != null && m_VisualNovelIDList.Count > 0)
        {
            // A non-empty ID list overrides that: the label drops to y -50 and the background is
            // hidden.
            this.m_ProfileNameLabelObj.transform.localPosition = new Vector3(0, -50, 0);
            m_NameBGSpriteObj.SetActive(false);
        }

      



        //update UI
        UpdateUIData();

    }
    #endregion
    #region Update UI Method
    void UpdateUIData()
    {
        //passed Data from Parent Panel
        m_ProfileNameLabel.text = m_SubTitle;


        //setSpriteName
        if (!string.IsNullOrEmpty(m_ProfileSpriiteName))
        {
            // An empty name keeps the current sprite, which is the lock icon unless an earlier
            // call set another.
            m_ProfileSprite.spriteName = m_ProfileSpriiteName;
        }
    }

    #endregion
    #region Private Methods

    /// <summary>
    /// Maps a quest type to its localized button string; types without a case fall back to the
    /// CondNormal string.
    /// </summary>
    private string SetQuestTypeName(GLEnum.QuestType questType)
    {
        string retString = string.Empty;

        switch (questType)
        {
            case GLEnum.QuestType.Main:
                retString = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.QuestMain);
                break;
            case GLEnum.QuestType.Daily:
                retString = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.QuestDaily);
                break;
            case GLEnum.QuestType.CondNormal:
                retString = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.QuestCondNormal);
                break;
            case GLEnum.QuestType.CondSocial:
                retString = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.QuestCondSocial);
                break;
            case GLEnum.QuestType.CondCheck:
                retString = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.QuestCondCheck);
                break;
            default:
                retString = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.QuestCondNormal);
                break;
        }
        return retString;
    }
    #endregion
    #region Script Event Connection
    // Script Call Connection
    void OnProfileClick()
    {
        if (m_ProfileClickCallBack != null)
        {
            m_ProfileClickCallBack();
        }
    }

    public void OnReplayBtnClick()
    {
        OnOKBtnClick();
    }
    #endregion

    #region VisualNovel
    /// <summary>
    /// Proceeds only when the response passes CheckNTCommonCBData and the manager holds a log end.
    /// It then sets this ID as the current novel with no ID list and launches the visual novel
    /// scene.
    /// </summary>
    private void VisualNovelLogListCallBack(CommonCBData cbData)
    {
        if (GL.Inst.CheckNTCommonCBData(cbData) && DM.Inst.VNDataMgr.HasCurrVisualNovelLogEnd())
        {
            DM.Inst.VNDataMgr.SetCurrVisualNovel(m_VisualNovelID, null, GL.Inst.SceneMgr.CurrSceneType);
            GL.Inst.SceneMgr.CurrScene.LaunchNextScene(GLEnum.SceneType.VisualNovelScene);
        }
    }

    private void OnOKBtnClick()
    {
        // Resets the game's visual-novel mode to None before the load starts.
        GL.Inst.m_GameVNMode = GLEnum.GameVNMode.None;
        StartCoroutine(GetSceneData());
    }

    IEnumerator GetSceneData()
    {
        // Waits one frame before building the paths and showing the loading popup.
        yield return null;

        // The names combine the language text and the ID: for ID 12 the bundle is
        // vnSceneData_12.json, and the file sits under the platform folder in
        // JsonAssetBundles/VN_SceneData.
        string fileName = string.Format("VisualNovelJson_{0}_{1}", GL.Inst.LocalDataMgr.GetLanguageText(), m_VisualNovelID);
        string pathFileName = string.Format("JsonAssetBundles/VN_SceneData/{0}/{1}", LocalDataManager.GetPlatformText(), fileName);
        string bundleName = "vnSceneData_" + m_VisualNovelID + ".json";

        GL.Inst.ShowLoadingPopup();
        // Runs once the JSON text arrives. It parses the text, stores the scene data on this
        // novel's entry, rebuilds the current log, then registers the replay with
        // m_VisualNovelIDList and switches scene.
        System.Action<string> callback = (_string) =>
        {
            LocalDataManager.VisualNovelSceneData data = null;
            data = JsonUtility.FromJson<LocalDataManager.VisualNovelSceneData>(_string);
            DM.Inst.VNDataMgr.GetVisualNovelData(m_VisualNovelID).ExtractVNSceneData(data);

            //현재 실행하는 비쥬얼노벨 데이타 로그의 끝 지점으로 갱신
            DM.Inst.VNDataMgr.ClearCurrVisualNovelLogData();
            // The log is reset to the episode's last scene, so the replay opens at the end. A
            // SceneMode of 1 maps to Finish and any other value maps to MoveNext. SceneDataList must
            // not be empty here.
            VisualNovelLogData vnLogData = new VisualNovelLogData()
            {
                SceneID = data.SceneDataList[data.SceneDataList.Count - 1].SceneID,
                SceneMode = (data.SceneDataList[data.SceneDataList.Count - 1].SceneMode == 1) ? GLEnum.VNSceneMode.Finish : GLEnum.VNSceneMode.MoveNext
            };
            DM.Inst.VNDataMgr.AddCurrVisualNovelLogData(vnLogData);
            GL.Inst.SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal);

            DM.Inst.VNDataMgr.SetReplayVisualNovel(m_VisualNovelID, m_VisualNovelIDList, GL.Inst.SceneMgr.CurrSceneType);
            GL.Inst.SceneMgr.CurrScene.LaunchNextScene(GLEnum.SceneType.VisualNovelScene);
        };
        // With isEditorC set, the data is loaded by ID alone; otherwise it is loaded by the built
        // asset path and bundle name. Both paths end in the same callback.
        if (GL.Inst.LocalDataMgr.isEditorC)
        {
            GL.Inst.LocalDataMgr.VNBundleDataLoad(m_VisualNovelID, callback);
        }
        else
        {
            GL.Inst.LocalDataMgr.VNBundleDataLoad(pathFileName, bundleName, callback);
        }
    }
    #endregion
}
