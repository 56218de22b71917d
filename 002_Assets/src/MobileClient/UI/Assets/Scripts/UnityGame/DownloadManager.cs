/*
 * Loads every action sequence bundle of a task through ResourceManager and reports each finished
 * sequence to the callback stored under the task's path, until DeleteCallback removes that
 * callback.
 */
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
        // A repeated path replaces the earlier callback, so loads still running from the first
        // call report to the new one.
        m_SeqTasks[path] = seqs;
        m_Callbacks[path] = callback;
        foreach (ActionSeq seq in m_SeqTasks[path])
            ResourceManager.Instance.CreateResource(seq.bundle_path, OnSeqDownloaded, path);
    }

    // 取到一个序列: 任务还没停下时回调; 没有取到文件的算失败
    void OnSeqDownloaded(string res, string res_path, bool suc, object param)
    {
        DownloadCallback callback;
        if (m_Callbacks.TryGetValue((string)param, out callback))
            callback(res_path, suc && ResourceManager.Instance.GetWWW(res_path) != null, null);
    }

    public void DeleteCallback(string path)
    {
        m_Callbacks.Remove(path);
    }
}
