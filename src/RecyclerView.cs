/*
 * Shows a vertical NGUI list of any length using a fixed pool of item views, repositioning and
 * rebinding them as the scroll bar moves. A subclass first calls SetRecyclerView to copy the data,
 * build up to ceil(window/item)+2 views and hook OnScrollValueChange to the vertical scroll bar.
 * Later, UpdateRecyclerView diffs a new list against the current one. Each view sits at y =
 * -(itemSize × dataIndex). Once the rows fill the pool, two transparent spacers at the first and
 * last rows keep the scroll bounds spanning the whole list. New views start transparent and fade
 * in through tweens that a finishing coroutine removes.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// RecycleViewAdapter 추상클래스.
/// RecyclerView 구현(NGUI)
/// </summary>
public abstract class RecyclerView : MonoBehaviour
{
    /// <summary>
    /// 아이템뷰 상태 Struct
    /// </summary>
    private struct ItemViewStatus : System.IComparable<ItemViewStatus>
    {
        /// <summary>
        /// 아이템뷰에 연결되어있는 RecyclerView
        /// </summary>
        private IRecyclerView m_RecyclerView;

        /// <summary>
        /// 아이템뷰의 Transform
        /// </summary>
        private Transform m_Transform;

        /// <summary>
        /// 아이템뷰 표시상태
        /// </summary>
        private bool m_IsShow;

        /// <summary>
        /// 현재 아이템뷰에서 쓰고 있는 데이터 인덱스
        /// Recycle시 해당 데이터와 매칭.
        /// </summary>
        private int m_DataIndex;

        public IRecyclerView RecyclerView
        {
            get { return m_RecyclerView; }
            set { m_RecyclerView = value; }
        }

        public Transform Transform
        {
            get { return m_Transform; }
            set { m_Transform = value; }
        }

        /// <summary>
        /// Setting this also activates or deactivates the view's GameObject when a Transform is
        /// assigned, so hiding a slot hides its view. Because ItemViewStatus is a struct, the
        /// stored flag only changes when the element is set through the array index, not through a
        /// copy.
        /// </summary>
        public bool IsShow
        {
            get { return m_IsShow; }
            set
            {
                m_IsShow = value;
                if (m_Transform != null)
                    m_Transform.gameObject.SetActive(m_IsShow);
            }
        }

        /// <summary>
        /// Data row the view currently displays; unused slots keep the default 0 with IsShow false.
        /// </summary>
        public int DataIndex
        {
            get { return m_DataIndex; }
            set { m_DataIndex = value; }
        }

        /// <summary>
        /// 정렬을 위한 Compare
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public int CompareTo(ItemViewStatus other) { return DataIndex.CompareTo(other.DataIndex); }
    }

    /// <summary>
    /// 화면에 표시되는 영역 크기
    /// </summary>
    private float m_WindowSize;

    /// <summary>
    /// 아이템 하나의 크기
    /// </summary>
    private float m_ItemSize;

    /// <summary>
    /// RecyclerView에 생성한 아이템 갯수
    /// </summary>
    private int m_TotalItemCount;

    /// <summary>
    /// 생성한 아이템 갯수
    /// </summary>
    private int m_CreateItemCount;

    /// <summary>
    /// 화면에 표시 되어져 있어야 하는 아이템 갯수
    /// </summary>
    private int m_MinViewItemCount;

    /// <summary>
    /// m_MinViewItemCount + 갱신용(버튼,게이지,..) 아이템 갯수(refreshItme +2)
    /// </summary>
    private int m_MaxViewItemCount;

    /// <summary>
    /// 아이템 총 크기
    /// </summary>
    private float m_TotalSize;

    /// <summary>
    /// 시작 인덱스
    /// </summary>
    private int m_ItemStartIndex;

    /// <summary>
    /// 끝 인덱스
    /// </summary>
    private int m_ItemEndIndex;

    /// <summary>
    /// 아이템뷰 정보 리스트
    /// </summary>
    private ItemViewStatus[] m_ItemViewStatusArray;

    /// <summary>
    /// 화면에 표시 할 데이터 리스트
    /// </summary>
    private IList m_ItemDataList;

    /// <summary>
    /// 마지막 아이템의 TRANS
    /// </summary>
    private Transform m_LastItemTrans;

    /// <summary>
    /// 첫번째 투명 아이템의 TRANS
    /// </summary>
    private Transform m_FirstItemTrans;

    /// <summary>
    /// 아이템 그릴수 없는 크기
    /// </summary>
    private float m_RestSize;

    /// <summary>
    /// 데이터가 변경 됬는지 체크 해주는 변수
    /// </summary>
    private bool m_IsDataChange;

    /// <summary>
    /// 아이템 the GameObejct
    /// </summary>
    private GameObject m_ItemSrcObj;

    /// <summary>
    /// 아이템 Parent the GameObejct
    /// </summary>
    private GameObject m_ItemPanelObj;

    /// <summary>
    /// 아이템 ui panel Drag 스크롤바
    /// </summary>
    private UIScrollView m_ItemDraggablePanel;

    /// <summary>
    /// item Effect 표시 bool
    /// </summary>
    private bool m_IsItemEffect;

    /// <summary>
    /// Effect 끝내기용 코루틴
    /// </summary>
    private Coroutine m_EffectEndCoroutine;

    /// <summary>
    /// Effect 사용한 리스트
    /// </summary>
    private List<UITweener> m_EffectTwList;

    /// <summary>
    /// 데이터 정보 없는 메시지 표시
    /// </summary>
    /// <param name="isEmpty"></param>
    protected abstract void ShowEmptyMessageUI(bool isEmpty);

    /// <summary>
    /// 표시될 데이터 정보 셋팅
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <typeparam name="U"></typeparam>
    /// <param name="itemUIObj"></param>
    /// <param name="itemDataObj"></param>
    protected abstract void SetViewUIData<T, U>(U itemUIObj, T itemDataObj);

    /// <summary>
    /// 표시 되어질 아이템 뷰 리스트 정보 반환
    /// </summary>
    protected List<IRecyclerView> ViewItemUIDataList
    {
        get
        {
            // Builds a new list on each read, holding the shown views in pool-slot order, which
            // after scrolling need not match data order.
            var viewItemUIDataList = new List<IRecyclerView>();
            if (m_ItemViewStatusArray != null)
            {
                for (var idx = 0; idx < m_ItemViewStatusArray.Length; idx++)
                {
                    if (m_ItemViewStatusArray[idx].IsShow)
                    {
                        viewItemUIDataList.Add(m_ItemViewStatusArray[idx].RecyclerView);
                    }
                }
            }

            return viewItemUIDataList;
        }
    }

    /// <summary>
    /// Stops a pending effect finisher first so it does not act on views that are being destroyed,
    /// then destroys both spacers and every pooled view. The array itself is kept; SetRecyclerView
    /// replaces it right afterwards.
    /// </summary>
    private void ClearViewItem()
    {
        if (m_EffectEndCoroutine != null)
        {
            StopCoroutine(m_EffectEndCoroutine);
            m_EffectEndCoroutine = null;
        }

        if (m_FirstItemTrans != null) { Destroy(m_FirstItemTrans.gameObject); m_FirstItemTrans = null; }
        if (m_LastItemTrans != null) { Destroy(m_LastItemTrans.gameObject); m_LastItemTrans = null; }

        if (m_ItemViewStatusArray == null) { return; }

        for (var idx = 0; idx < m_ItemViewStatusArray.Length; idx++)
        {
            if (m_ItemViewStatusArray[idx].Transform != null
                && m_ItemViewStatusArray[idx].Transform.gameObject != null)
            {
                Destroy(m_ItemViewStatusArray[idx].Transform.gameObject);
            }
        }
    }

    /// <summary>
    /// 리사이클러뷰 초기화
    /// </summary>
    /// <typeparam name="T">리스트 데이터 클래스</typeparam>
    /// <typeparam name="U">아이템 뷰 데이터 클래스</typeparam>
    /// <param name="itemPanelObj">uipanel</param>
    /// <param name="itemSrcObj">아이템뷰 클론 원본</param>
    /// <param name="windowSize">보여질 사이즈(uipanel 사이즈)</param>
    /// <param name="itemSize">아이템 한개당 크기</param>
    /// <param name="itemDataList">데이터 리스트</param>
    protected void SetRecyclerView<T, U>(GameObject itemPanelObj
                                       , GameObject itemSrcObj
                                       , float windowSize
                                       , float itemSize
                                       , IList itemDataList) where T : IEqualityComparer<T>, new() where U : Component, IRecyclerView
    {
        // This overload always enables the fade-in effect.
        SetRecyclerView<T, U>(itemPanelObj,itemSrcObj,windowSize,itemSize,itemDataList,true);
    }
    
    /// <summary>
    /// 리사이클러뷰 초기화
    /// </summary>
    /// <typeparam name="T">리스트 데이터 클래스</typeparam>
    /// <typeparam name="U">아이템 뷰 데이터 클래스</typeparam>
    /// <param name="itemPanelObj">uipanel</param>
    /// <param name="itemSrcObj">아이템뷰 클론 원본</param>
    /// <param name="windowSize">보여질 사이즈(uipanel 사이즈)</param>
    /// <param name="itemSize">아이템 한개당 크기</param>
    /// <param name="itemDataList">데이터 리스트</param>
    /// <param name="itemEffect">Effect 사용 유무</param>
    protected void SetRecyclerView<T, U>(GameObject itemPanelObj
                                       , GameObject itemSrcObj
                                       , float windowSize
                                       , float itemSize
                                       , IList itemDataList
                                       , bool itemEffect) where T : IEqualityComparer<T>, new() where U : Component, IRecyclerView
    {
        // Views from any previous setup are destroyed before the counters and pool are rebuilt.
        ClearViewItem();

        m_TotalItemCount = 0;
        m_CreateItemCount = 0;
        m_ItemPanelObj = itemPanelObj;
        // The panel must carry a UIScrollView with a vertical scroll bar; both are used below
        // without null checks.
        m_ItemDraggablePanel = itemPanelObj.GetComponent<UIScrollView>();
        m_ItemSrcObj = itemSrcObj;
        m_IsDataChange = false;
        m_IsItemEffect = itemEffect;
        m_EffectTwList = new List<UITweener>();

        m_WindowSize = windowSize;
        m_ItemSize = itemSize;
        // Example: windowSize 500 and itemSize 120 give 500/120 = 4.17, rounded up to 5 visible
        // rows. That yields a pool of 7 views, a rest size of 20 and an initial end index of 5.
        m_MinViewItemCount = Mathf.CeilToInt(m_WindowSize / itemSize);
        m_MaxViewItemCount = m_MinViewItemCount + 2;
        m_RestSize = m_WindowSize % itemSize;
        m_ItemStartIndex = 0;
        m_ItemEndIndex = m_MinViewItemCount;

        // Default elements have no Transform, DataIndex 0 and IsShow false until CreateItem fills
        // them.
        m_ItemViewStatusArray = new ItemViewStatus[m_MaxViewItemCount];

        // The rows are copied into a fresh List<T>, so later changes to the caller's list do not
        // reach the view. Each element must be a T for the cast in the foreach, and
        // UpdateRecyclerView casts this list back to List<T>, so it must use the same T.
        m_ItemDataList = new List<T>();

        int ItemItemCount = 0;
        if (itemDataList != null)
        {
            ItemItemCount = itemDataList.Count;
            foreach (T data in itemDataList)
                m_ItemDataList.Add(data);
        }

        if (ItemItemCount > 0)
        {
            for (var idx = 0; idx < ItemItemCount; idx++)
            {
                // CreateItem only builds views for indices below the pool size, so with 20 rows
                // just 7 views exist while m_TotalItemCount reaches 20.
                CreateItem<T, U>(idx);
                m_TotalItemCount++;
            }

            // Spacers are added only once the rows fill the pool, at the first and last row
            // positions, so the scroll bounds cover every row even though only pooled views exist.
            if (ItemItemCount >= m_MaxViewItemCount)
            {
                m_FirstItemTrans = AddTransItemUI(0);
                m_LastItemTrans = AddTransItemUI(ItemItemCount - 1);
            }

            itemPanelObj.SetActive(true);
            m_ItemDraggablePanel.ResetPosition();

            m_TotalSize = itemSize * ItemItemCount;
        }

        ShowEmptyMessageUI(ItemItemCount == 0);

        // The callback is passed as its method name string, which must match OnScrollValueChange.
        m_ItemDraggablePanel.verticalScrollBar.onChange.Add(GL.Inst.GetEventDelegate(this, "OnScrollValueChange"));

        if (m_IsItemEffect && ItemItemCount > 0)
        {
            ShowEffectItemUI();
        }
        else if (ItemItemCount > 0)
        {
            // Without the effect a zero-delay finisher still runs, because CreateItem leaves views
            // at alpha 0 and this finisher restores alpha 1 and full scale.
            m_EffectEndCoroutine = StartCoroutine(ShowEffectFinish(0f));
        }
    }

    /// <summary>
    /// 리사이클러뷰 리스트 업데이트
    /// </summary>
    /// <typeparam name="T">리스트 데이터 클래스</typeparam>
    /// <typeparam name="U">아이템 뷰 데이터 클래스</typeparam>
    /// <param name="newDataList">데이터 리스트</param>
    /// <param name="isSort">데이터 정렬 유무</param>
    protected void UpdateRecyclerView<T, U>(List<T> newDataList, bool isSort=false) where T : IEqualityComparer<T>, new() where U : Component, IRecyclerView
    {
        // This is the same list object as m_ItemDataList, so the in-place replacements below
        // change it too. isReset is true when the view held no rows before this update.
        var oldItemDataList = m_ItemDataList as List<T>;
        bool isReset = oldItemDataList.Count == 0;

        // Rows are matched with T's own IEqualityComparer implementation, so a new object equal to
        // an old row counts as the same row.
        List<T> AddDatas = ExceptAddData(oldItemDataList, newDataList);
        List<T> RemoveDatas = ExceptRemoveData(oldItemDataList, newDataList);

        T comparer = new T();
        foreach (T newData in newDataList)
        {
            // Each matched old row is replaced by its new object at the same index, so views bound
            // to it show the new contents once rebound.
            int index = oldItemDataList.FindIndex(oldData => comparer.Equals(oldData, newData));
            if (index != -1)
            {
                m_ItemDataList[index] = newData;
            }
        }

        // When no row is added or removed, the rows are sorted if asked and the visible views
        // are rebound to the updated contents.
        if (AddDatas.Count == 0 && RemoveDatas.Count == 0)
        {
            // Sort uses T's default comparer, so sorting requires T to be comparable.
            if (isSort) { (m_ItemDataList as List<T>).Sort(); }
            for (var idx = 0; idx < m_ItemViewStatusArray.Length; idx++)
            {
                if (m_ItemViewStatusArray[idx].IsShow) { UpdateUIData(idx, m_ItemViewStatusArray[idx].DataIndex); }
            }
            return;
        }

        // Removals run before additions. IndexOf still finds each removed row, because only rows
        // matched in the new list were replaced above.
        foreach (T RemoveData in RemoveDatas)
        {
            int index = m_ItemDataList.IndexOf(RemoveData);
            m_ItemDataList.Remove(RemoveData);
            // RemoveItem gets the row's former index, after the list has already shifted later
            // rows down by one.
            RemoveItem(index);
        }

        foreach (T AddData in AddDatas)
        {
            // Added rows go to the end of the list and move only if isSort is set.
            m_ItemDataList.Add(AddData);
            AddItem<T, U>();
        }

        // After sorting every shown view is rebound, since each slot keeps its DataIndex while the
        // row at that index may have changed.
        if (isSort)
        {
            (m_ItemDataList as List<T>).Sort();
            for (var idx = 0; idx < m_ItemViewStatusArray.Length; idx++)
            {
                if (m_ItemViewStatusArray[idx].IsShow)
                {
                    UpdateUIData(idx, m_ItemViewStatusArray[idx].DataIndex);
                }
            }
        }

        m_ItemPanelObj.SetActive(m_ItemDataList.Count > 0);

        if (isReset)
        {
            m_ItemDraggablePanel.ResetPosition();
        }

        // Recomputes the total size and forces a scroll refresh, so rows beyond the pool get
        // recycled views.
        UpdateViewItem(isReset);

        ShowEmptyMessageUI(m_TotalItemCount == 0);

        // With no rows left, a pending effect finisher is stopped.
        if(m_TotalItemCount == 0 && m_EffectEndCoroutine != null)
        {
            StopCoroutine(m_EffectEndCoroutine);
            m_EffectEndCoroutine = null;
        }

        // A view that was empty before gets the full staggered fade-in. Every other case fades in
        // only shown views still at alpha 0, such as ones CreateItem just built.
        if (isReset && m_IsItemEffect && m_TotalItemCount > 0)
        {
            ShowEffectItemUI();
        }
        else
        {
            ShowEffectNewItemUI();
        }
    }

    /// <summary>
    /// 리사이클러뷰 아이템 하나 업데이트
    /// </summary>
    /// <typeparam name="T">리스트 데이터 클래스</typeparam>
    /// <param name="recyclerView">뷰 데이터</param>
    /// <param name="newData">신규 데이터</param>
    protected void UpdateRecyclerViewData<T>(IRecyclerView recyclerView, T newData) where T : IEqualityComparer<T>, new()
    {
        // Any slot holding that view reference gets newData written at its DataIndex and is
        // rebound, whether shown or not.
        for (var idx = 0; idx < m_ItemViewStatusArray.Length; idx++)
        {
            if (m_ItemViewStatusArray[idx].RecyclerView == recyclerView)
            {
                int dataIndex = m_ItemViewStatusArray[idx].DataIndex;
                m_ItemDataList[dataIndex] = newData;
                UpdateUIData(idx, dataIndex);
            }
        }
    }

    /// <summary>
    /// 아이템을 Create
    /// </summary>
    /// <typeparam name="T">리스트 데이터 클래스</typeparam>
    /// <typeparam name="U">아이템 뷰 데이터 클래스</typeparam>
    /// <param name="index">데이터 리스트 인덱스</param>
    private void CreateItem<T, U>(int index) where T : IEqualityComparer<T>, new() where U : Component, IRecyclerView
    {
        GameObject item = null;
        Vector2 newPosition = Vector3.zero;

        // A view is built only for a data index inside the pool that is not below the created
        // count; other indices return without effect. The slot used is
        // m_ItemViewStatusArray[index], so here the slot index equals the data index.
        if (index < m_MaxViewItemCount && index >= m_CreateItemCount)
        {
            item = Instantiate(m_ItemSrcObj);
            item.name = m_ItemSrcObj.name + index.ToString();
            item.transform.parent = m_ItemSrcObj.transform.parent;

            UIWidget widget = item.GetComponent<UIWidget>();
            if (widget != null)
            {
                // New views start invisible; a fade-in effect or ShowEffectFinish later brings
                // alpha back to 1.
                widget.alpha = 0;
            }

            newPosition = m_ItemSrcObj.transform.localPosition;
            // Rows stack downward from the source object's position: with itemSize 120, index 3
            // sits at y = -360.
            newPosition.y = -(m_ItemSize * index);
            item.transform.localPosition = newPosition;

            // The object is inactive while U is added and bound, so U's Awake and OnEnable run
            // only on reactivation, after SetViewUIData has supplied the row.
            item.SetActive(false);
            U itemUI = item.AddComponent<U>();
            this.SetViewUIData(itemUI, (T)m_ItemDataList[index]);
            item.SetActive(true);

            m_ItemViewStatusArray[index].RecyclerView = itemUI;
            m_ItemViewStatusArray[index].Transform = item.transform;
            m_ItemViewStatusArray[index].DataIndex = index;
            m_ItemViewStatusArray[index].IsShow = true;
            m_CreateItemCount++;
        }
    }

    /// <summary>
    /// 아이템을 Add
    /// </summary>
    /// <typeparam name="T">리스트 데이터 클래스</typeparam>
    /// <typeparam name="U">아이템 뷰 데이터 클래스</typeparam>
    private void AddItem<T, U>() where T : IEqualityComparer<T>, new() where U : Component, IRecyclerView
    {
        // Only while the row count is below the pool size does adding build a view; later rows are
        // shown by recycling views on scroll.
        if (m_TotalItemCount < m_MaxViewItemCount)
        {
            this.CreateItem<T, U>(m_TotalItemCount);
        }

        // Spacers are created once the row being added fills the pool. Example: with a pool of 7
        // and a total of 6, the row at index 6 gets the last spacer.
        if (m_LastItemTrans == null && m_TotalItemCount == m_MaxViewItemCount - 1)
        {
            m_FirstItemTrans = AddTransItemUI(0);
            m_LastItemTrans = AddTransItemUI(m_TotalItemCount);
        }

        m_TotalItemCount++;
    }

    /// <summary>
    /// 아이템을 Remove
    /// </summary>
    /// <param name="index">데이터 리스트 인덱스</param>
    private void RemoveItem(int index)
    {
        // The count drops first so the range reflects the shortened list. Shown slots at or after
        // the removed index are rebound to the row now at their index, or hidden if that index is
        // past the end. Example: 5 rows in slots 0–4, remove index 2: total 4, end min(9, 4) = 4,
        // so slots 2 and 3 rebind and slot 4 hides.
        m_TotalItemCount--;
        int itemEndIndex = Mathf.Min(index + m_MaxViewItemCount, m_TotalItemCount);
        for (var idx = 0; idx < m_ItemViewStatusArray.Length; idx++)
        {
            if (m_ItemViewStatusArray[idx].DataIndex >= index)
            {
                if (m_ItemViewStatusArray[idx].IsShow)
                {
                    if (m_ItemViewStatusArray[idx].DataIndex < itemEndIndex)
                    {
                        UpdateUIData(idx, m_ItemViewStatusArray[idx].DataIndex);
                    }
                    else
                    {
                        m_ItemViewStatusArray[idx].IsShow = false;
                    }
                }
            }
        }
    }

    /// <summary>
    /// 투명 아이템뷰 Create(스크롤바 사이즈 유지용)
    /// </summary>
    private Transform AddTransItemUI(int index)
    {
        // The spacer is parented and positioned like a row at the given index and sized through
        // StretchUIWidget with 32 and the item size.
        GameObject item = GL.Inst.LoadCommonTransparentUI(this.gameObject);
        item.transform.parent = m_ItemSrcObj.transform.parent;
        Vector2 newPosition = m_ItemSrcObj.transform.localPosition;
        newPosition.y = -(m_ItemSize * index);
        item.transform.localPosition = newPosition;
        GL.Inst.StretchUIWidget(item.GetComponent<UISprite>(), 32f, m_ItemSize);

        return item.transform;
    }

    /// <summary>
    /// 리스트 사이즈에 맞게 뷰 크기 조정
    /// </summary>
    /// <param name="isReset"></param>
    private void UpdateViewItem(bool isReset)
    {
        if (m_LastItemTrans != null)
        {
            // The last spacer moves to the new last row so the scroll bounds follow the row count.
            Vector2 newPosition = m_LastItemTrans.transform.localPosition;
            newPosition.y = -(m_ItemSize * (m_TotalItemCount - 1));
            m_LastItemTrans.transform.localPosition = newPosition;
        }

        m_TotalSize = m_ItemSize * m_TotalItemCount;
        // Setting m_IsDataChange makes OnScrollValueChange rebuild the visible range even if its
        // start and end indices are unchanged.
        m_IsDataChange = true;
        OnScrollValueChange();

        // When rows first arrive the scroll position resets. Otherwise the scroll bars are
        // recalculated and the content is restricted to the panel bounds without resetting.
        if (isReset)
        {
            m_ItemDraggablePanel.ResetPosition();
        }
        else
        {
            m_ItemDraggablePanel.UpdateScrollbars(true);
            m_ItemDraggablePanel.RestrictWithinBounds(true);
        }
    }

    /// <summary>
    /// 스크롤바가 움직일 때, 스크롤바 위치에 따른 리스트 갱신 콜백
    /// </summary>
    protected virtual void OnScrollValueChange()
    {
        // offsetY is how far the list is scrolled. Example: 20 rows of 120 (2400) in a 500 window
        // at scroll value 0.5 give offsetY 950 and start index floor(7.92) = 7.
        float offsetY = (m_TotalSize - m_WindowSize) * m_ItemDraggablePanel.verticalScrollBar.value;
        int itemStartIndex = Mathf.FloorToInt(offsetY / m_ItemSize);
        // A list shorter than the window makes offsetY negative, so the start is clamped to 0.
        if (itemStartIndex < 0) { itemStartIndex = 0; }
        // itemRestPos is how much of the top partial row is still visible: (1 - 0.92) × 120 = 10.
        // When the leftover window space m_RestSize (20) exceeds it, one more row peeks in at the
        // bottom, so 5 + 1 = 6 rows are needed, ending at min(13, 20) = 13.
        float itemRestPos = (1 - (offsetY / m_ItemSize % 1)) * m_ItemSize;
        int itemViewCount = m_MinViewItemCount + ((m_RestSize > itemRestPos) ? 1 : 0);
        int itemEndIndex = Mathf.Min(itemStartIndex + itemViewCount, m_TotalItemCount);

        // Nothing to do when the visible range is unchanged and no data change forced a refresh.
        if (m_ItemStartIndex == itemStartIndex && m_ItemEndIndex == itemEndIndex && m_IsDataChange == false)
        {
            return;
        }
        m_IsDataChange = false;
        m_ItemStartIndex = itemStartIndex;
        m_ItemEndIndex = itemEndIndex;

        // First pass only hides views whose row left the range, freeing them for reuse.
        for (var idx = 0; idx < m_ItemViewStatusArray.Length; idx++)
        {
            int dataIndex = m_ItemViewStatusArray[idx].DataIndex;
            bool isShow = (dataIndex >= itemStartIndex && dataIndex < itemEndIndex);
            if (m_ItemViewStatusArray[idx].IsShow != isShow)
            {
                if (isShow == false)
                {
                    m_ItemViewStatusArray[idx].IsShow = false;
                }
            }
        }

        // Second pass fills each visible row lacking a shown view by moving the first hidden view
        // there and rebinding it. If the pool is exhausted, a warning is logged and that row stays
        // empty.
        for (var idx = itemStartIndex; idx < itemEndIndex; idx++)
        {
            bool isShow = this.FindIndex(idx);
            if (isShow == false)
            {
                int itemIndex = this.FindHideItem();
                if (itemIndex != -1)
                {
                    this.MoveItem(itemIndex, idx);
                    m_ItemViewStatusArray[itemIndex].IsShow = true;
                    m_ItemViewStatusArray[itemIndex].DataIndex = idx;

                }
                else
                {
                    GL.Inst.DebugLogWarning("RecyclerView::OnScrollValueChange HideItem is Empty!!!");
                }
            }
        }
    }

    /// <summary>
    /// 아이템 뷰 Effect 표시
    /// </summary>
    protected void ShowEffectItemUI()
    {
        m_IsItemEffect = true;
        StartCoroutine(ShowEffectItemUICoroutine());
    }

    /// <summary>
    /// 아이템 뷰 Effect 표시 코루틴
    /// </summary>
    protected IEnumerator ShowEffectItemUICoroutine()
    {
        yield return null;

        List<ItemViewStatus> itemStatusList = new List<ItemViewStatus>();
        m_EffectTwList.Clear();
        for (var idx = 0; idx < m_ItemViewStatusArray.Length; idx++)
        {
            if (m_ItemViewStatusArray[idx].IsShow)
            {
                itemStatusList.Add(m_ItemViewStatusArray[idx]);
            }
        }

        // Sorting by DataIndex makes the stagger run top to bottom on screen, whatever slot order
        // the pool is in.
        itemStatusList.Sort();
        GameObject item = null;
        var index = 0;
        float effectDuration = 0.3f;
        float effectDelay = 0.1f;

        foreach (ItemViewStatus itemStatus in itemStatusList)
        {
            item = itemStatus.Transform.gameObject;

            UIWidget widget = item.GetComponent<UIWidget>();
            if (widget != null)
            {
                widget.alpha = 0;
                // Depth is set to the view's rank in that sorted order.
                widget.depth = index;

                TweenScale twScale = item.AddComponent<TweenScale>();
                twScale.from = new Vector3(0.8f, 0.8f, 1);
                twScale.to = Vector3.one;
                twScale.duration = effectDuration;
                // Each view starts 0.1 s after the previous one and tweens scale from 0.8 to 1 and
                // alpha from 0 to 1 over 0.3 s.
                twScale.delay = effectDelay * index;
                twScale.method = UITweener.Method.EaseIn;

                TweenAlpha twAlpha = item.AddComponent<TweenAlpha>();
                twAlpha.from = 0;
                twAlpha.to = 1;
                twAlpha.duration = effectDuration;
                twAlpha.delay = effectDelay * index;
                twAlpha.method = UITweener.Method.EaseIn;

                m_EffectTwList.Add(twScale);
                m_EffectTwList.Add(twAlpha);
                index++;
            }
        }

        // The finisher waits until the last tween ends: for 6 views, 0.1 × 6 + 0.3 = 0.9 s. Only
        // the latest handle is kept in m_EffectEndCoroutine.
        m_EffectEndCoroutine = StartCoroutine(ShowEffectFinish(effectDelay * index + effectDuration));
    }

    /// <summary>
    /// 이펙트 끝내기용 코루틴
    /// </summary>
    private IEnumerator ShowEffectFinish(float delay)
    {
        yield return new WaitForSeconds(delay);

        // Destroys the tweens from the latest effect run. It then forces every pooled view, shown
        // or hidden, to full scale and alpha 1, so none stays mid-tween or invisible.
        foreach (UITweener twItem in m_EffectTwList)
        {
            Destroy(twItem);
        }

        for (var idx = 0; idx < m_ItemViewStatusArray.Length; idx++)
        {
            var itemStatus = m_ItemViewStatusArray[idx];
            if (itemStatus.Transform != null)
            {
                GameObject item = itemStatus.Transform.gameObject;

                UIWidget widget = item.GetComponent<UIWidget>();
                item.transform.localScale = Vector3.one;
                if (widget != null)
                {
                    widget.alpha = 1;
                }
            }
        }
    }

    /// <summary>
    /// 아이템 뷰 새로 추가된 아이템에 대한 Effect 표시
    /// </summary>
    protected void ShowEffectNewItemUI()
    {
        m_IsItemEffect = true;
        StartCoroutine(ShowEffectNewItemUICoroutine());
    }

    /// <summary>
    /// 아이템 뷰 새로 추가된 아이템에 대한 Effect 표시 코루틴
    /// </summary>
    protected IEnumerator ShowEffectNewItemUICoroutine()
    {
        yield return null;

        List<ItemViewStatus> itemStatusList = new List<ItemViewStatus>();
        m_EffectTwList.Clear();
        for (var idx = 0; idx < m_ItemViewStatusArray.Length; idx++)
        {
            if (m_ItemViewStatusArray[idx].IsShow)
            {
                UIWidget widget = m_ItemViewStatusArray[idx].Transform.gameObject.GetComponent<UIWidget>();
                // Only shown views still at alpha 0 qualify, such as those CreateItem built that
                // no effect or finisher has touched yet.
                if (widget != null && widget.alpha == 0)
                {
                    itemStatusList.Add(m_ItemViewStatusArray[idx]);
                }
            }
        }

        itemStatusList.Sort();
        GameObject item = null;
        var index = 0;
        float effectDuration = 0.3f;
        float effectDelay = 0.1f;

        foreach (ItemViewStatus itemStatus in itemStatusList)
        {
            item = itemStatus.Transform.gameObject;

            UIWidget widget = item.GetComponent<UIWidget>();
            if (widget != null)
            {
                widget.alpha = 0;
                widget.depth = index;

                TweenScale twScale = item.AddComponent<TweenScale>();
                twScale.from = new Vector3(0.8f, 0.8f, 1);
                twScale.to = Vector3.one;
                twScale.duration = effectDuration;
                twScale.delay = effectDelay * index;
                twScale.method = UITweener.Method.EaseIn;

                TweenAlpha twAlpha = item.AddComponent<TweenAlpha>();
                twAlpha.from = 0;
                twAlpha.to = 1;
                twAlpha.duration = effectDuration;
                twAlpha.delay = effectDelay * index;
                twAlpha.method = UITweener.Method.EaseIn;

                m_EffectTwList.Add(twScale);
                m_EffectTwList.Add(twAlpha);
                index++;
            }
        }

        // With no qualifying views, the finisher still starts, with a 0.3 s delay.
        m_EffectEndCoroutine = StartCoroutine(ShowEffectFinish(effectDelay * index + effectDuration));
    }

    /// <summary>
    /// 아이템 뷰 이동
    /// </summary>
    /// <param name="itemIndex">아이템뷰 인덱스</param>
    /// <param name="moveIndex">이동위치 인덱스</param>
    private void MoveItem(int itemIndex, int moveIndex)
    {
        // Moves the view to the row position of moveIndex and rebinds it to that row; the caller
        // then updates the slot's DataIndex and IsShow.
        Vector2 newPosition = m_ItemViewStatusArray[itemIndex].Transform.localPosition;
        newPosition.y = -(m_ItemSize * moveIndex);
        m_ItemViewStatusArray[itemIndex].Transform.localPosition = newPosition;
        UpdateUIData(itemIndex, moveIndex);
    }

    /// <summary>
    /// 아이템 뷰 데이터 업데이트
    /// </summary>
    /// <param name="uiIndex">아이템뷰 인덱스</param>
    /// <param name="dataIndex">아이템 데이터 인덱스</param>
    private void UpdateUIData(int uiIndex, int dataIndex)
    {
        // Rebinding goes through IRecyclerView.UpdateItemUI with the row typed as object, whereas
        // the first binding in CreateItem goes through SetViewUIData.
        m_ItemViewStatusArray[uiIndex].RecyclerView.UpdateItemUI<object>(m_ItemDataList[dataIndex]);
    }

    /// <summary>
    /// 아이템 뷰 인덱스를 이용하여, 사용중인 아이템뷰 인덱스인지 확인
    /// </summary>
    /// <param name="index">아이템 뷰 인덱스</param>
    /// <returns></returns>
    private bool FindIndex(int index)
    {
        // The argument is matched against each slot's DataIndex: true when a shown view already
        // displays that data row.
        for (var idx = 0; idx < m_ItemViewStatusArray.Length; idx++)
        {
            if (m_ItemViewStatusArray[idx].DataIndex == index
                && m_ItemViewStatusArray[idx].IsShow)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// 보이지 않는 아이템뷰중 하나 검색
    /// </summary>
    private int FindHideItem()
    {
        // Returns the first hidden slot, or -1 when every slot is shown.
        for (var idx = 0; idx < m_ItemViewStatusArray.Length; idx++)
        {
            if (m_ItemViewStatusArray[idx].IsShow == false)
            {
                return idx;
            }
        }

        return -1;
    }

    private List<T> ExceptAddData<T>(List<T> srcList, List<T> dstList) where T : IEqualityComparer<T>, new()
    {
        // Rows in the new list with no equal in the old one, using a fresh T as comparer. Except
        // returns distinct items, so duplicates in the new list are added only once.
        return dstList.Except(srcList, new T()).ToList();
    }

    private List<T> ExceptRemoveData<T>(List<T> srcList, List<T> dstList) where T : IEqualityComparer<T>, new()
    {
        // Rows in the old list with no equal in the new one, likewise distinct.
        return srcList.Except(dstList, new T()).ToList();
    }
}
