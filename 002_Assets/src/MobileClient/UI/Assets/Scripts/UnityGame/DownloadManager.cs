using System.Collections.Generic;

public class DownloadManager
{
    public delegate void DownloadCallback(string res_path, bool is_suc, object param);

    static DownloadManager sIns = null;

    Dictionary<string, List<ActionSeq>> m_SeqTasks = new Dictionary<string, List<ActionSeq>>();
    Dictionary<string, DownloadCallback> m_Callbacks = new Dictionary<string, DownloadCallback>();

    public static DownloadManager Instance
    {
        get
        {
            if (sIns == null)
            {
                sIns = new DownloadManager();
            }
            return sIns;
        }
    }

    public void AddSeqTask(string path, List<ActionSeq> seqs, DownloadCallback callback)
    {
        m_SeqTasks[path] = seqs;
        m_Callbacks[path] = callback;
    }

    public void DeleteCallback(string path)
    {
        m_Callbacks.Remove(path);
    }
}
