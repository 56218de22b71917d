/*
 * Scroll container for the popularity rank list that keeps one selected row index across page
 * recycling. Each time a page gets a page index, it receives the click handler and has the stored
 * selection applied again. SetItemsSelect stores a new index and pushes it to every live page.
 */
using Common.Plugins;
using UnityEngine;

public class DynamicScrollRenQiContainer : UIDynamicScorllComp {
    public RenQiListItem.OnListItemClickHandler onlistItemClickHandler;
    public int mSelectIndex;

    // 换页时带上点击回调, 并保持选中的行
    public override void SetDynamicScrollItemIndex(UIDynamicScrollItem item, int pageIndex, bool force = false) {
        // The cast throws unless every page prefab carries DynamicScrollRenQiList.
        DynamicScrollRenQiList list = (DynamicScrollRenQiList)item;
        list.onListItemClickHandler = onlistItemClickHandler;
        base.SetDynamicScrollItemIndex(item, pageIndex, force);
        list.SetItemSelect(mSelectIndex);
    }

    public void SetItemsSelect(int indexId) {
        mSelectIndex = indexId;
        FreshItemSelect();
    }

    private void FreshItemSelect() {
        foreach (UIDynamicScrollItem item in dynamicItems)
            ((DynamicScrollRenQiList)item).SetItemSelect(mSelectIndex);
    }
}
