/*
 * Builds one entry of the scrollable story log: a nested component that shows an optional speaker
 * title and up to three text lines cloned from a hidden template label, stacks them downward and
 * grows its background to fit. The creator fills m_LogData and m_StretchXWidth before activating
 * the object, because Awake runs SetUIData, which reads both. SetUIData keeps a running vertical
 * offset in m_FixHeight, and FixHeight exposes it plus a 50-unit margin so the caller can place
 * the next entry directly underneath.
 */
using UnityEngine;

public partial class VisualNovelUI : MonoBehaviour
{
    /// <summary>
    /// m_AnchorLOffsetObj, m_BGSprite and m_StretchXWidth are not declared in this class and come
    /// from PopupCommonItemUIBase; only the text layout is added here.
    /// </summary>
    private class VisualNovelLogItemUI : PopupCommonItemUIBase
    {
        #region Constant
        /// <summary>
        /// Vertical gap added once, between the title row and the first text line.
        /// </summary>
        const float GAP_TITLE_AND_TEXT = 5;
        /// <summary>
        /// Vertical gap added after every text line that is shown, including the last one.
        /// </summary>
        const float GAP_TEXT = 3;
        #endregion

        #region System variables
        /// <summary>
        /// Must be set before the GameObject is activated; a null value throws in SetUIData when
        /// Awake runs.
        /// </summary>
        public VNLogData m_LogData = null;
        #endregion

        #region Field
        // UI
        private GameObject m_TitleLabelObj = null;
        private GameObject m_ContentsLabelObj = null;
        private UILabel m_TitleLabel = null;
        private UILabel m_ContentsLabel = null;

        /// <summary>
        /// Running height of the laid-out content; it goes negative while the hidden title's height
        /// is being taken back.
        /// </summary>
        private float m_FixHeight = 0f;
        #endregion

        public float FixHeight
        {
            // Adds the same 50-unit margin used for the background height, so stacking entries by
            // this value leaves them edge to edge.
            get { return m_FixHeight + 50f; }
        }

        #region Initialize Method
        protected override void Awake()
        {
            // SetUIData relies on the label references that FindGameObject fills and on m_LogData
            // being set; DoStretch runs last, after the clones are laid out.
            base.Awake();
            SetUIData();
            DoStretch();
        }
        #endregion

        #region Sub initialize function
        protected override void FindGameObject()
        {
            base.FindGameObject();

            // Both labels live under LabelOffset; Transform.Find returns null for a path that does
            // not exist, so the .gameObject access would throw.
            m_TitleLabelObj = m_AnchorLOffsetObj.transform.Find("LabelOffset/TitleLabel").gameObject;
            m_ContentsLabelObj = m_AnchorLOffsetObj.transform.Find("LabelOffset/ContentsLabel").gameObject;
            m_TitleLabel = m_TitleLabelObj.GetComponent<UILabel>();
            m_ContentsLabel = m_ContentsLabelObj.GetComponent<UILabel>();

            // tunning
            m_ContentsLabelObj.SetActive(false);
        }

        protected override void DoStretch()
        {
            base.DoStretch();
            // Contents labels get 50 units less than the stretch width, leaving room inside the
            // background.
            GL.Inst.StretchUIWidget(m_ContentsLabel, m_StretchXWidth - 50f);
        }
        #endregion

        #region Sub System
        private void SetUIData()
        {
            // Reset so the layout starts from zero on every call.
            m_FixHeight = 0f;

            // title check
            if (string.IsNullOrEmpty(m_LogData.m_Narrator) == true)
            {
                m_TitleLabelObj.SetActive(false);
                // With no speaker the title is hidden and its scaled height is subtracted, so the
                // text lines below move up into its place.
                m_FixHeight -= (m_TitleLabel.height * m_TitleLabelObj.transform.localScale.y);
            }
            else
            {
                m_TitleLabel.text = m_LogData.m_Narrator;                
            }

            m_FixHeight += GAP_TITLE_AND_TEXT;

            // local variables
            GameObject item = null;
            UILabel itemLabel = null;
            Vector3 localPos = Vector3.zero;
            bool isContentText1 = string.IsNullOrEmpty(m_LogData.m_Content1) == false;
            bool isContentText2 = string.IsNullOrEmpty(m_LogData.m_Content2) == false;
            bool isContentText3 = string.IsNullOrEmpty(m_LogData.m_Content3) == false;

            if (isContentText1 == true)
            {
                // Each text line is a clone of the hidden template, parented beside it and placed
                // m_FixHeight below the template's own position. Example with the title hidden at
                // height 30 and scale 1: m_FixHeight is -30 + 5 = -25, so the first clone sits 25
                // above the template; a 40-high printed line then moves m_FixHeight to 18.
                item = Instantiate(m_ContentsLabelObj) as GameObject;
                item.transform.parent = m_ContentsLabelObj.transform.parent;
                localPos = m_ContentsLabelObj.transform.localPosition;
                localPos.y -= m_FixHeight;
                item.transform.localPosition = localPos;
                itemLabel = item.GetComponent<UILabel>();
                itemLabel.text = m_LogData.m_Content1;
                item.SetActive(true);

                // printedSize is read after the text is set and the clone is active, so it gives
                // the wrapped height of this line.
                m_FixHeight += ((itemLabel.printedSize.y * m_ContentsLabelObj.transform.localScale.y) + GAP_TEXT);
            }

            if (isContentText2 == true)
            {
                item = Instantiate(m_ContentsLabelObj) as GameObject;
                item.transform.parent = m_ContentsLabelObj.transform.parent;
                localPos = m_ContentsLabelObj.transform.localPosition;
                localPos.y -= m_FixHeight;
                item.transform.localPosition = localPos;
                itemLabel = item.GetComponent<UILabel>();
                itemLabel.text = m_LogData.m_Content2;
                item.SetActive(true);

                m_FixHeight += ((itemLabel.printedSize.y * m_ContentsLabelObj.transform.localScale.y) + GAP_TEXT);
            }

            if (isContentText3 == true)
            {
                item = Instantiate(m_ContentsLabelObj) as GameObject;
                item.transform.parent = m_ContentsLabelObj.transform.parent;
                localPos = m_ContentsLabelObj.transform.localPosition;
                localPos.y -= m_FixHeight;
                item.transform.localPosition = localPos;
                itemLabel = item.GetComponent<UILabel>();
                itemLabel.text = m_LogData.m_Content3;
                item.SetActive(true);

                m_FixHeight += ((itemLabel.printedSize.y * m_ContentsLabelObj.transform.localScale.y) + GAP_TEXT);
            }

            // The background is sized to the stretch width and the content height plus 50; when
            // the title is hidden and all three lines are empty, m_FixHeight ends at 5 minus the
            // title height.
            GL.Inst.StretchUIWidget(m_BGSprite, m_StretchXWidth, m_FixHeight + 50f);
        }
        #endregion
    }
}
