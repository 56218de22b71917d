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
    }

    public void OnClickItem(UIRankData rank_data) {
    }
}
