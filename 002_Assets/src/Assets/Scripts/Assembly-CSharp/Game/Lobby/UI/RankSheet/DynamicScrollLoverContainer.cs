/*
 * Scroll container for the lover rank list that keeps one selected row index across page
 * recycling. Each time a page object is given a page index, it also gets the click handler and has
 * the stored selection applied again. SetItemsSelect stores a new index and pushes it to every
 * live page.
 */
using Common.Plugins;
using UnityEngine;

public class DynamicScrollLoverContainer : UIDynamicScorllComp {
    public LoverListItem.OnListItemClickHandler onListItemClickHandler;
    public int mSelectIndex;

    // 换页时带上点击回调, 并保持选中的行
    public override void SetDynamicScrollItemIndex(UIDynamicScrollItem item, int pageIndex, bool force = false) {
        // The cast throws if the item is not a DynamicScrollLoverList, so every page prefab must
        // carry that type.
        DynamicScrollLoverList list = (DynamicScrollLoverList)item;
        list.onListItemClickHandler = onListItemClickHandler;
        base.SetDynamicScrollItemIndex(item, pageIndex, force);
        list.SetItemsSelect(mSelectIndex);
    }

    public void SetItemsSelect(int nidexId) {
        mSelectIndex = nidexId;
        FreshItemSelect();
    }

    public void FreshItemSelect() {
        // Every entry of dynamicItems must be a DynamicScrollLoverList, or the cast throws
        // InvalidCastException.
        foreach (UIDynamicScrollItem item in dynamicItems)
            ((DynamicScrollLoverList)item).SetItemsSelect(mSelectIndex);
    }
}
