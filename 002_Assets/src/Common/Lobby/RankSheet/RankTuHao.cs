/*
 * Spending rank panel. ShowWindow wraps the rows as UIRankData, wires clicks, puts the scroll view
 * at the given y, feeds the container and selects the given index; the rtt argument is not read. A
 * click selects that row and reports its data, its list index and the current scroll y to
 * RankMainWindow through onClickRankTuHaoItem.
 */
using Common.Plugins;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RankTuHao : MonoBehaviour {
    public delegate void OnClickRankTuHaoItem(UnifiedRankData unified_rank_data, int cur_select_index, float scroll_bar_value);

    public OnClickRankTuHaoItem onClickRankTuHaoItem;
    public DynamicScrollTuHaoContainer dyScrollContainer;
    private System.Collections.ArrayList mRankDatas;

    public void ShowWindow(List<UnifiedRankData> rank_datas, RankTypeTag rtt,
                           float scroll_bar_value = 0f, int select_index = 0) {
        gameObject.SetActive(true);
        mRankDatas = UIRankData.FromRankDatas(rank_datas);
        dyScrollContainer.onListItemClickHandler = OnClickTuHaoItem;
        // The saved scroll value becomes the scroll view's local y.
        dyScrollContainer.scrollView.transform.localPosition = new Vector3(0f, scroll_bar_value, 0f);
        dyScrollContainer.SetGameItemData(mRankDatas);
        dyScrollContainer.SetItemsSelect(select_index);
    }

    // 选中点到的行, 报告它的数据、位置和滚动位置
    public void OnClickTuHaoItem(UIRankData rank_data) {
        // Highlights before reporting, so the selection shows even with no handler set.
        dyScrollContainer.SetItemsSelect(rank_data.index);
        if (onClickRankTuHaoItem != null)
            onClickRankTuHaoItem(rank_data.rank_data, rank_data.index, dyScrollContainer.scrollView.transform.localPosition.y);
    }
}
