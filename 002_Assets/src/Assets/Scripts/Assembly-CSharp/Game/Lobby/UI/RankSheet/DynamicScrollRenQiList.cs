using Common.Plugins;
using System.Collections;

public class DynamicScrollRenQiList : UIDynamicScrollItem {
    private RenQiListItem[] listItems;
    public RenQiListItem.OnListItemClickHandler onListItemClickHandler;

    public override void SetGameItemData(ArrayList itemArr) {
    }

    public void SetItemSelect(int itemId) {
    }
}
