// 换装用的部件: 物品的部件(BodyPart)及其所属物品
public class BodyPartData : BodyPart
{
    // 物品类型编号, 角色包中按它查找部件
    public int bpt_id;
}
