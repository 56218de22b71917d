namespace IxteTra
{
    // 中间层资源对象
    public interface IMidLayerObj
    {
    }
}
