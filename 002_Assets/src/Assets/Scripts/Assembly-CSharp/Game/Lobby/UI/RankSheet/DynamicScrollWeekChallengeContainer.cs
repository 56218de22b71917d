using Common.Plugins;

public class DynamicScrollWeekChallengeContainer : UIDynamicScorllComp {
    public WeekChallengeListItem.OnListItemClickHandler onListItemClickHandler;
    public int mSelectIndex;

    public override void SetDynamicScrollItemIndex(UIDynamicScrollItem item, int pageIndex, bool force = false) {
    }

    public void SetItemsSelect(int indexId) {
    }

    private void FreshItemSelect() {
    }
}
