/*
 * Kinds of adornment: glasses, hairpin and ear, numbered 0 to 2.
 */
namespace IxteTra
{
    // 饰品类型
    public enum AdornmentType
    {
        ADORN_GLASSES,
        ADORN_HAIRPIN,
        ADORN_EAR,
    }
}
