namespace IxteTra
{
    // Bundle加载器
    public class BundleLoader
    {
    }
}
