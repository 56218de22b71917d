using DynamicScroll;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UIDynamicScorllComp : MonoBehaviour
{
    public UIDraggablePanel scrollView;
    public List<UIDynamicScrollItem> dynamicItems;
    public UIGridPlusComp gpc;
    public UIGridPlusComp cellGpc;
    public UIWidget sumObj;
    public UIPageControlComp pcc;
    public bool canDragIfFits;
    private ArrayList mDataSource;
    private UIDynamicScrollItem changeTransForm;

    public void SetGameItemData(ArrayList dataSource)
    {
    }

    private void LateUpdate()
    {
    }

    public virtual void SetDynamicScrollItemIndex(UIDynamicScrollItem item, int pageIndex, bool force = false)
    {
    }
}
