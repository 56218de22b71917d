namespace IxteTra
{
    // 饰品
    public interface IAdorment
    {
    }
}
