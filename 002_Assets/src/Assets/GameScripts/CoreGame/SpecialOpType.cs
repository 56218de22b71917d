public enum SpecialOpType
{
    /// <summary>
    /// Relive is 0 and GiveUp 1 by declaration order; reordering renumbers them.
    /// </summary>
    Relive,     // 血尽后复活, 参数为第几次复活
    GiveUp,     // 血尽后放弃
}
