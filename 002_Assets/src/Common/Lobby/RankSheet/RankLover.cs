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
    }

    public void onCliclkItem(UIRankData rank_data) {
    }
}
