using Common.Plugins;
using System.Collections;

public class DynamicScrollWeekChallengeList : UIDynamicScrollItem {
    private WeekChallengeListItem[] listItems;
    public WeekChallengeListItem.OnListItemClickHandler onListItemClickHandler;

    public override void SetGameItemData(ArrayList itemArr) {
    }

    public void SetItemSelect(int itemId) {
    }
}
