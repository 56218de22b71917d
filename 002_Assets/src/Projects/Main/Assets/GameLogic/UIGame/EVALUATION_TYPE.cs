// 一局的评价等级, 0~6 由低到高
public enum EVALUATION_TYPE
{
    D,
    C,
    B,
    A,
    S,
    SS,
    SSS,
}
