using Common.Plugins;
using UnityEngine;

public class DynamicScrollRenQiContainer : UIDynamicScorllComp {
    public RenQiListItem.OnListItemClickHandler onlistItemClickHandler;
    public int mSelectIndex;

    public override void SetDynamicScrollItemIndex(UIDynamicScrollItem item, int pageIndex, bool force = false) {
    }

    public void SetItemsSelect(int indexId) {
    }

    private void FreshItemSelect() {
    }
}
