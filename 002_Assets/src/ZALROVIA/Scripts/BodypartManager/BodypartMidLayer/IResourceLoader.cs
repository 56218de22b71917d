namespace IxteTra
{
    // 资源加载器
    public interface IResourceLoader
    {
    }
}
