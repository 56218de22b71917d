/*
 * Wraps server rank entries for a list view, pairing each entry with its zero-based position in
 * the source list.
 */
using System.Collections;
using System.Collections.Generic;

// 榜单列表一行的数据: 在榜单中的位置和服务器给的排行数据
public class UIRankData
{
    public int index;
    public UnifiedRankData rank_data;

    /// <summary>
    /// Returns a non-generic ArrayList; for example three entries give indexes 0, 1 and 2, and an
    /// empty list gives an empty ArrayList.
    /// </summary>
    public static ArrayList FromRankDatas(List<UnifiedRankData> rank_datas)
    {
        ArrayList list = new ArrayList();
        for (int i = 0; i < rank_datas.Count; i++)
            list.Add(new UIRankData { index = i, rank_data = rank_datas[i] });
        return list;
    }
}
