using Common.Plugins;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RankXunYan : MonoBehaviour {
    public delegate void OnClickRankXunYanItem(UnifiedRankData unified_rank_data, int cur_select_index, float scroll_bar_value);

    public OnClickRankXunYanItem onClickRankXunYanItem;
    public DynamicScrollXunYanContainer dyScrollContainer;
    private System.Collections.ArrayList mRankDatas;

    public void ShowWindow(List<UnifiedRankData> rank_datas, float scroll_bar_value = 0f, int select_index = 0) {
    }

    public void OnClickItem(UIRankData rank_data) {
    }
}
