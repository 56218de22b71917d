/*
 * Recycles a fixed set of scroll rows over a paged data list. Each row shows one page of
 * pcc.pageSize entries. SetGameItemData gives page i to row i. Each LateUpdate works out the first
 * visible page from the panel's y offset divided by gpc.cellHeight. Rows whose page has changed
 * are reassigned, moved to y = -page × cellHeight, and given that page's slice of the data.
 */
using DynamicScroll;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UIDynamicScorllComp : MonoBehaviour
{
    public UIDraggablePanel scrollView;
    public List<UIDynamicScrollItem> dynamicItems = new List<UIDynamicScrollItem>();
    public UIGridPlusComp gpc;
    public UIGridPlusComp cellGpc;
    public UIWidget sumObj;
    public UIPageControlComp pcc;
    public bool canDragIfFits;
    private ArrayList mDataSource;
    private UIDynamicScrollItem changeTransForm;

    // 数据按页(pcc.pageSize 条)分给各条目: 第 i 个条目先显示第 i 页
    public void SetGameItemData(ArrayList dataSource)
    {
        mDataSource = dataSource;
        for (int i = 0; i < dynamicItems.Count; i++)
            SetDynamicScrollItemIndex(dynamicItems[i], i, true);
    }

    // 面板滚动后, 滚出视野的条目挪去显示另一头新露出的页 (页没变的条目不动)
    private void LateUpdate()
    {
        if (mDataSource == null)
            return;
        int n = dynamicItems.Count;
        // The cast truncates, and negative offsets are clamped to page 0.
        int first = (int)(scrollView.transform.localPosition.y / gpc.cellHeight);
        if (first < 0)
            first = 0;
        for (int i = 0; i < n; i++)
        {
            changeTransForm = dynamicItems[i];
            // The double modulo keeps the offset in 0..n-1 even though C# % can return a negative
            // value. Example: n=4, first=5 maps rows 0,1,2,3 to pages 8,5,6,7, each page once.
            int page = first + ((i - first) % n + n) % n;
            if (changeTransForm.mPageIndex != page)
                SetDynamicScrollItemIndex(changeTransForm, page);
        }
    }

    // 条目显示第 pageIndex 页的数据, 放到该页的位置
    public virtual void SetDynamicScrollItemIndex(UIDynamicScrollItem item, int pageIndex, bool force = false)
    {
        item.pageIndex = pageIndex;
        item.transform.localPosition = new Vector3(0f, -pageIndex * gpc.cellHeight, 0f);
        // Start and length are clamped to the data. Example: pageSize 10 with 25 entries gives
        // page 2 entries 20–24, and page 3 an empty range.
        int start = Mathf.Min(pageIndex * pcc.pageSize, mDataSource.Count);
        item.SetGameItemData(mDataSource.GetRange(start, Mathf.Min(pcc.pageSize, mDataSource.Count - start)));
    }
}
