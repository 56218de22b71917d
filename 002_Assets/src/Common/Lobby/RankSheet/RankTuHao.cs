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
    }

    public void OnClickTuHaoItem(UIRankData rank_data) {
    }
}
