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

	public void SetGameItemData(ArrayList dataSource)
	{
	}

	private void LateUpdate()
	{
	}

	public virtual void SetDynamicScrollItemIndex(UIDynamicScrollItem item, int pageIndex, bool force = false)
	{
	}

	private void HandlerDatas()
	{
	}
}
