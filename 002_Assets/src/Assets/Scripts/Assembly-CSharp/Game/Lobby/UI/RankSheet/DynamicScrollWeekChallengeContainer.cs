/*
 * Scroll container for the weekly challenge rank list that keeps one selected row index across
 * page recycling. Each page given a page index also gets the click handler and then has the stored
 * selection applied again. SetItemsSelect stores a new index and refreshes every live page.
 */
using Common.Plugins;

public class DynamicScrollWeekChallengeContainer : UIDynamicScorllComp {
    public WeekChallengeListItem.OnListItemClickHandler onListItemClickHandler;
    public int mSelectIndex;

    // 换页时带上点击回调, 并保持选中的行
    public override void SetDynamicScrollItemIndex(UIDynamicScrollItem item, int pageIndex, bool force = false) {
        // The cast throws unless every page prefab carries DynamicScrollWeekChallengeList.
        DynamicScrollWeekChallengeList list = (DynamicScrollWeekChallengeList)item;
        list.onListItemClickHandler = onListItemClickHandler;
        base.SetDynamicScrollItemIndex(item, pageIndex, force);
        list.SetItemSelect(mSelectIndex);
    }

    public void SetItemsSelect(int indexId) {
        mSelectIndex = indexId;
        FreshItemSelect();
    }

    private void FreshItemSelect() {
        // Every entry of dynamicItems must be a DynamicScrollWeekChallengeList, or the cast throws
        // InvalidCastException.
        foreach (UIDynamicScrollItem item in dynamicItems)
            ((DynamicScrollWeekChallengeList)item).SetItemSelect(mSelectIndex);
    }
}
