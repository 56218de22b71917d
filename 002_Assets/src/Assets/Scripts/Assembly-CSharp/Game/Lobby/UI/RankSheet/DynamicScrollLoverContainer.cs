using Common.Plugins;
using UnityEngine;

public class DynamicScrollLoverContainer : UIDynamicScorllComp {
    public LoverListItem.OnListItemClickHandler onListItemClickHandler;
    public int mSelectIndex;

    public override void SetDynamicScrollItemIndex(UIDynamicScrollItem item, int pageIndex, bool force = false) {
    }

    public void SetItemsSelect(int nidexId) {
    }

    public void FreshItemSelect() {
    }
}
