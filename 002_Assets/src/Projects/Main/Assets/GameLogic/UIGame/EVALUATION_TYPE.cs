// 一局的评价等级
public enum EVALUATION_TYPE
{
}
