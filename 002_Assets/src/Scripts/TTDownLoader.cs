// 资源下载
public class TTDownLoader
{
    // 下载进度
    public delegate void ProgressCallback(float progress);
}
