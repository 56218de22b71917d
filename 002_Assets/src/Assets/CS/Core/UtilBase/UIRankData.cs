// 排行榜列表项的数据
public class UIRankData
{
}
