/*
 * Recycles a fixed set of row items over a long list. The data is grouped into rows of gapValue
 * entries. Each frame, every item is placed at a multiple of cellHeight and given the row it now
 * shows, based on the panel's vertical offset.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UIDynamicTableScroll : MonoBehaviour
{
	public UIDraggablePanel scrollView;

	public List<UIDynamicScrollItem> dynamicItems = new List<UIDynamicScrollItem>();

	public UIWidget sumObj;

	public UIPageControlComp pcc;

	public bool canDragIfFits;

	private ArrayList mDataSource;

	private UIDynamicScrollItem changeTransForm;

	public int gapValue = 2;

	private ArrayList frontData = new ArrayList();

	public float cellHeight = 100f;	// 每个条目(一行)的高度

	// 数据每 gapValue 条一行, 第 i 个条目先显示第 i 行
	public void SetGameItemData(ArrayList dataSource)
	{
		frontData = dataSource;
		HandlerDatas();
		for (int i = 0; i < dynamicItems.Count; i++)
			SetDynamicScrollItemIndex(dynamicItems[i], i, true);
	}

	// 面板滚动后, 滚出视野的条目挪去显示另一头新露出的行
	private void LateUpdate()
	{
		if (mDataSource == null)
			return;
		int n = dynamicItems.Count;
		// Example: offset 250 with cellHeight 100 gives first 2; with 4 items, item 1 goes to 2 +
		// ((1-2)%4+4)%4 = 5, so the items cover rows 4, 5, 2 and 3.
		int first = (int)(scrollView.transform.localPosition.y / cellHeight);
		if (first < 0)
			first = 0;
		for (int i = 0; i < n; i++)
		{
			changeTransForm = dynamicItems[i];
			SetDynamicScrollItemIndex(changeTransForm, first + ((i - first) % n + n) % n);
		}
	}

	public virtual void SetDynamicScrollItemIndex(UIDynamicScrollItem item, int pageIndex, bool force = false)
	{
		if (item.mPageIndex == pageIndex && !force)
			return;
		item.pageIndex = pageIndex;
		item.transform.localPosition = new Vector3(0f, -pageIndex * cellHeight, 0f);
		// Rows past the end of the data get an empty list.
		item.SetGameItemData(pageIndex < mDataSource.Count ? (ArrayList)mDataSource[pageIndex] : new ArrayList());
	}

	// 把原数据分成每行 gapValue 条
	private void HandlerDatas()
	{
		mDataSource = new ArrayList();
		// Example: 5 entries with gapValue 2 give rows of 2, 2 and 1.
		for (int i = 0; i < frontData.Count; i += gapValue)
			mDataSource.Add(frontData.GetRange(i, Mathf.Min(gapValue, frontData.Count - i)));
	}
}
