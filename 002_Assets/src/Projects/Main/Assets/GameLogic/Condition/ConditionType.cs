// 过关条件的类型
public enum ConditionType
{
}
