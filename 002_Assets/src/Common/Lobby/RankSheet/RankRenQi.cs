/*
 * Popularity rank panel. ShowWindow wraps the rows as UIRankData, sends row clicks to OnClickItem,
 * puts the scroll view at the given y, feeds the container and selects the given index. A click
 * selects that row and reports its data, its list index and the current scroll y to
 * RankMainWindow, which can restore the position later.
 */
using Common.Plugins;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RankRenQi : MonoBehaviour {
    public delegate void OnCliclkRankRenQiItem(UnifiedRankData unified_rank_data, int cur_select_index, float scroll_bar_value);

    public OnCliclkRankRenQiItem onCliclkRenQiItem;
    public DynamicScrollRenQiContainer dyScrllContainer;
    private System.Collections.ArrayList mRankDatas;

    public void ShowWindow(List<UnifiedRankData> rank_datas, float scroll_bar_value = 0f, int select_index = 0) {
        gameObject.SetActive(true);
        mRankDatas = UIRankData.FromRankDatas(rank_datas);
        dyScrllContainer.onlistItemClickHandler = OnClickItem;
        // The saved scroll value becomes the scroll view's local y.
        dyScrllContainer.scrollView.transform.localPosition = new Vector3(0f, scroll_bar_value, 0f);
        dyScrllContainer.SetGameItemData(mRankDatas);
        dyScrllContainer.SetItemsSelect(select_index);
    }

    // 选中点到的行, 报告它的数据、位置和滚动位置
    public void OnClickItem(UIRankData rank_data) {
        // Highlights before reporting, so the selection shows even when no handler is set.
        dyScrllContainer.SetItemsSelect(rank_data.index);
        if (onCliclkRenQiItem != null)
            onCliclkRenQiItem(rank_data.rank_data, rank_data.index, dyScrllContainer.scrollView.transform.localPosition.y);
    }
}
