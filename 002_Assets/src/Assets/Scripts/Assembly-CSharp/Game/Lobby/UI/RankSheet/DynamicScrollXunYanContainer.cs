using Common.Plugins;
using UnityEngine;

public class DynamicScrollXunYanContainer : UIDynamicScorllComp {
    public XunYanListItem.OnListItemClickHandler onListItemClickHandler;
    public int mSelectIndex;

    public override void SetDynamicScrollItemIndex(UIDynamicScrollItem item, int pageIndex, bool force = false) {
    }

    public void SetItemsSelect(int indexId) {
    }

    private void FreshItemSelect() {
    }
}
