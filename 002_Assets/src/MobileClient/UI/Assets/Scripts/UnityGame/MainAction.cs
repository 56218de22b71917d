/// <summary>
/// Keeps one lazily created load tracker: OnLoadBegin stores the expected count and resets the
/// downloaded tally to zero, and each AddDownloaded call then adds one.
/// </summary>
public class MainAction
{
    // 无需下载时的模型数：开始后只记一次下载完成
    public const int NONE_DOWN_MODEL = 1;

    static MainAction sIns = null;

    int m_LoadCount = 0;
    int m_DownloadedCount = 0;

    public static MainAction GetInstance()
    {
        if (sIns == null)
        {
            sIns = new MainAction();
        }
        return sIns;
    }

    public void OnLoadBegin(int count)
    {
        m_LoadCount = count;
        m_DownloadedCount = 0;
    }

    public void AddDownloaded()
    {
        m_DownloadedCount++;
    }
}
