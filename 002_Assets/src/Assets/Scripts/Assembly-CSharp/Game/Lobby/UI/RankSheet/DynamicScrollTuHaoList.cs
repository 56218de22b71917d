using Common.Plugins;
using System.Collections;

public class DynamicScrollTuHaoList : UIDynamicScrollItem {
    private TuHaoListItem[] listItems;
    public TuHaoListItem.OnListItemClickHandler onListItemClickHandler;

    public override void SetGameItemData(ArrayList itemArr) {
    }

    public void SetItemSelect(int itemId) {
    }
}
