using Common.Plugins;
using System.Collections;

public class DynamicScrollXunYanList : UIDynamicScrollItem {
    private XunYanListItem[] listItems;
    public XunYanListItem.OnListItemClickHandler onListItemClickHandler;

    public override void SetGameItemData(ArrayList itemArr) {
    }

    public void SetItemSelect(int itemId) {
    }
}
