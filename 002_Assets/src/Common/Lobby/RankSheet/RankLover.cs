/*
 * Lover rank panel. ShowWindow wraps the rows as UIRankData, routes row clicks here, puts the
 * scroll view at the given y, feeds the data to the container and selects the given index. A click
 * selects that row and reports its data, its list index and the current scroll y to the handler
 * set by RankMainWindow.
 */
using Common.Plugins;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RankLover : MonoBehaviour {
    public delegate void OnCliclkLoverItem(UnifiedRankData Unified_rank_data, int nCurSelectIndex, float fsrollBarValue);

    public OnCliclkLoverItem onCliclkLoverItem;
    public DynamicScrollLoverContainer dySrllContainer;
    private System.Collections.ArrayList mRankDatas;

    public void ShowWindow(List<UnifiedRankData> rank_datas, float scroll_bar_value = 0f, int select_index = 0) {
        gameObject.SetActive(true);
        mRankDatas = UIRankData.FromRankDatas(rank_datas);
        dySrllContainer.onListItemClickHandler = onCliclkItem;
        // The saved scroll value is used directly as the scroll view's local y.
        dySrllContainer.scrollView.transform.localPosition = new Vector3(0f, scroll_bar_value, 0f);
        dySrllContainer.SetGameItemData(mRankDatas);
        dySrllContainer.SetItemsSelect(select_index);
    }

    // 选中点到的行, 报告它的数据、位置和滚动位置
    public void onCliclkItem(UIRankData rank_data) {
        // Highlights the clicked row before reporting, so the selection is visible even when no
        // handler is set.
        dySrllContainer.SetItemsSelect(rank_data.index);
        if (onCliclkLoverItem != null)
            onCliclkLoverItem(rank_data.rank_data, rank_data.index, dySrllContainer.scrollView.transform.localPosition.y);
    }
}
