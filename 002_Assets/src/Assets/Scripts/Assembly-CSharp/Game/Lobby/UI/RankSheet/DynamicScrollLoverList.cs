using Common.Plugins;
using System.Collections;

public class DynamicScrollLoverList : UIDynamicScrollItem {

    private LoverListItem[] listItems;
    public LoverListItem.OnListItemClickHandler onListItemClickHandler;

    public override void SetGameItemData(ArrayList itemArr) {
    }

    public void SetItemsSelect(int nItemId) {
    }
}
