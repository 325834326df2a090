/*
 * Lays out the banner variant of the alert popup by showing the message and an optional banner
 * sprite, then sizing the shared background and moving the title and buttons around them.
 * AlertPopup fills the public fields right after adding the component, and Start reads them once.
 */
using UnityEngine;


[AddComponentMenu("Project/Popup/AlertPopup/AlertPopupBannerUI")]
public class AlertPopupBannerUI : MonoBehaviour
{
    //============================================================
    //Private Declarations
    const float MIN_WIDTH = 400f;
    const float MIN_HEIGHT = 50f;
    const float TEXT_HEIGHT = 30f;

    //============================================================
    //Private Variables
    GameObject m_DetailMsgLabelObj;
    GameObject m_BannerSpriteObj;

    UILabel m_DetailMsgLabel;
    UISprite m_BannerSprite;

    //============================================================
    //Public Variables
    public GameObject m_TitleUIObj;
    public GameObject m_ButtonUIObj;
    public UISprite m_BGSprite;
    public string m_MsgText;
    public string m_BannerImageName;
    //============================================================
    //System Functions
    public AlertPopupBannerUI()
    {

    }

    void Start()
    {
        FindGameObjects();
        SetUIData();

    }

    //============================================================
    //Private Functions

    void FindGameObjects()
    {
        m_DetailMsgLabelObj = transform.Find("LabelOffset/MsgLabel").gameObject;
        m_BannerSpriteObj = transform.Find("BannerSprite").gameObject;

        m_DetailMsgLabel = m_DetailMsgLabelObj.GetComponent<UILabel>();
        m_BannerSprite = m_BannerSpriteObj.GetComponent<UISprite>();
    }

    /// <summary>
    /// For example, a label printing 300x40 at scale 1 and a 500x200 banner give bgWidth
    /// max(300,500,400)=500 and bgHeight max(40+200+30,50)=270. The background then becomes
    /// 600x420, the title sits at (-150,255), the banner at y 135, the label at y -15 and the
    /// buttons at y -160.
    /// </summary>
    void SetUIData()
    {
        float adjustMargin = TEXT_HEIGHT;
        m_DetailMsgLabel.text = m_MsgText;

        float bannerWidth = 0f;
        float bannerHeight = 0f;

        // With a null name the prefab's existing sprite and size are kept; MakePixelPerfect
        // resizes the widget to the sprite's native pixel size.
        if (m_BannerImageName != null)
        {
            m_BannerSprite.spriteName = m_BannerImageName;
            m_BannerSprite.MakePixelPerfect();
        }

        bannerWidth = m_BannerSprite.width;
        bannerHeight = m_BannerSprite.height;

        // printedSize is in label-local units, so it is multiplied by the transform scale to get
        // the space the label really occupies.
        float labelWidth = m_DetailMsgLabel.printedSize.x * m_DetailMsgLabel.transform.localScale.x;
        float labelHeight = m_DetailMsgLabel.printedSize.y * m_DetailMsgLabel.transform.localScale.y;

        float bgWidth = Mathf.Max(labelWidth, bannerWidth, MIN_WIDTH);
        float bgHeight = Mathf.Max(labelHeight + bannerHeight + adjustMargin, MIN_HEIGHT);

        GL.Inst.StretchUIWidget(m_BGSprite, bgWidth + 100, bgHeight + 150);
        m_TitleUIObj.transform.localPosition = new Vector2(((bgWidth * 0.5f) - 100) * -1, (bgHeight * 0.5f) + 120);
        m_BannerSpriteObj.transform.localPosition = new Vector2(0, (bannerHeight + labelHeight + adjustMargin) / 2);
        m_DetailMsgLabelObj.transform.localPosition = new Vector2(0, -adjustMargin / 2);
        m_ButtonUIObj.transform.localPosition = new Vector2(0, ((bgHeight * 0.5f) * -1) - 25);

    }
}
