// 物品显示相关的换算
public class UIItem
{
    // 物品分类 -> 装备位置(AvatarInfo.BodyPartPos): 分类按装备位置编号
    public static int ITEMCLASS_TO_POSITION(int item_class)
    {
        return item_class;
    }
}
