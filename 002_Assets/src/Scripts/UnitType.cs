// 角色单位类型, 按职业(CHAC_TYPE)区分
public enum UnitType
{
}
