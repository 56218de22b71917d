/*
 * One page of the popularity rank scroll. It caches its rows once, inactive ones included, fills
 * as many rows as itemArr has entries and hides the rest. It highlights only the row whose
 * list-wide index equals the one requested.
 */
using Common.Plugins;
using System.Collections;

public class DynamicScrollRenQiList : UIDynamicScrollItem {
    private RenQiListItem[] listItems;
    public RenQiListItem.OnListItemClickHandler onListItemClickHandler;

    // 本页的各行显示 itemArr 的各条, 多出的行隐藏
    public override void SetGameItemData(ArrayList itemArr) {
        // Rows are cached on first use, so SetItemSelect works only after this has run once.
        if (listItems == null)
            listItems = gameObject.GetComponentsInChildren<RenQiListItem>(true);
        for (int i = 0; i < listItems.Length; i++) {
            listItems[i].onListItemClickHandler = onListItemClickHandler;
            listItems[i].gameObject.SetActive(i < itemArr.Count);
            if (i < itemArr.Count)
                listItems[i].SetData((UIRankData)itemArr[i]);
        }
    }

    // itemId: 在整个榜单中的位置
    public void SetItemSelect(int itemId) {
        for (int i = 0; i < listItems.Length; i++)
            listItems[i].UpdateSelected(mPageIndex * listItems.Length + i == itemId);
    }
}
