public enum SpecialOpType
{
}
