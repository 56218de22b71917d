/*
 * Scroll container for the song rank list that keeps one selected row index across page recycling.
 * Each recycled page receives the click handler and then has the stored selection applied again.
 * SetItemsSelect stores a new index and pushes it to every live page.
 */
using Common.Plugins;
using UnityEngine;

public class DynamicScrollXunYanContainer : UIDynamicScorllComp {
    public XunYanListItem.OnListItemClickHandler onListItemClickHandler;
    public int mSelectIndex;

    // 换页时带上点击回调, 并保持选中的行
    public override void SetDynamicScrollItemIndex(UIDynamicScrollItem item, int pageIndex, bool force = false) {
        // The cast throws unless every page prefab carries DynamicScrollXunYanList.
        DynamicScrollXunYanList list = (DynamicScrollXunYanList)item;
        list.onListItemClickHandler = onListItemClickHandler;
        base.SetDynamicScrollItemIndex(item, pageIndex, force);
        list.SetItemSelect(mSelectIndex);
    }

    public void SetItemsSelect(int indexId) {
        mSelectIndex = indexId;
        FreshItemSelect();
    }

    private void FreshItemSelect() {
        // Every entry of dynamicItems must be a DynamicScrollXunYanList, or the cast throws
        // InvalidCastException.
        foreach (UIDynamicScrollItem item in dynamicItems)
            ((DynamicScrollXunYanList)item).SetItemSelect(mSelectIndex);
    }
}
