using Common.Plugins;

// 与人气榜的一行相同: 名次, 名字, 分数
public class XunYanListItem : RenQiListItem {
}
