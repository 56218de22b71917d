/*
 * Loads the action mapping and action sequence configs through ResourceManager and keeps them in
 * per-gender tables and two sequence lists. LoadConfig and LoadInGameConfig both feed
 * OnMapConfigLoad. LoadSeqConfig feeds OnSeqConfigLoad, which parses the sequences and then
 * downloads those still marked "web:". A sequence moves to the local list when its download
 * succeeds, or when an action bundle loaded through LoadActionBundle matches one of its actions.
 * GetActionSeq and GetExistActions read only the local list, so a sequence stays invisible to
 * callers until it has moved.
 */
using UnityEngine;
using System.IO;
using System.Collections.Generic;

public class ActionMng : MonoBehaviour
{

    /// <summary>
    /// Action tables per gender tag "m" and "f", keyed by action name. Both config loaders write
    /// here, and a later line with the same name replaces the earlier entry.
    /// </summary>
    Dictionary<string, Action> m_male_action = new Dictionary<string, Action>();
    Dictionary<string, Action> m_female_action = new Dictionary<string, Action>();
    /// <summary>
    /// Each ActionSeq sits in one of these lists. LoadExistSeqs sorts it by the "web:" prefix, and
    /// entries only ever move from m_unexist_seqs to m_exist_seqs.
    /// </summary>
    List<ActionSeq> m_exist_seqs = new List<ActionSeq>();
    List<ActionSeq> m_unexist_seqs = new List<ActionSeq>();

    bool m_Failed = false;

    bool m_MapperLoaded = false;
    bool m_SeqLoaded = false;

    bool m_InGameMapperLoaded = false;

    bool m_StartDownload = false;

    public void LoadConfig()
    {
        ResourceManager.Instance.CreateResource("web:" + BundlePath.ACTION_CFG_PATH, OnMapConfigLoad);
    }
    public void LoadSeqConfig()
    {
        // The sequence config is requested only when GetWWW returns something for it; otherwise
        // nothing loads and no download starts.
        WWW www = ResourceManager.Instance.GetWWW("client/action_seq_md5.bytes");
        if (www != null)
        {
            ResourceManager.Instance.CreateResource("local:client/action_seq_md5.bytes",
                OnSeqConfigLoad);
        }
    }
    public void LoadInGameConfig()
    {
        ResourceManager.Instance.CreateResource("local:" + BundlePath.ACTION_INGAME_CFG_PATH, OnMapConfigLoad);
    }    
    void OnSeqConfigLoad(string path, string obj_name, object obj, object param)
    {
        // Object here is UnityEngine.Object. Its ToString result is taken as the config text,
        // which goes to MainStateManager and then to LoadExistSeqs before the not-yet-local
        // sequences are downloaded.
        if ((obj != null) && (obj is Object))
        {
            MainStateManager.Instance.LoadExistActionSeqConfig(((Object)obj).ToString());
            LoadExistSeqs(((Object)obj).ToString());
            StartDownloadUnexistActionSeq();
        }
    }
    // 动作序列, 每行: 包路径;根骨骼偏移X;偏移Y;小节数;动作1,动作2... 包在网上(web:)的是本地还没有的
    void LoadExistSeqs(string config)
    {
        foreach (string line in config.Split('\n'))
        {
            string[] fields = line.Trim().Split(';');
            // Example: "web:s1;0.5;-1;4;a,b" gives offsets 0.5 and -1, len 4 and actions a and b,
            // and goes to m_unexist_seqs. Lines with fewer than five fields are skipped, but bad
            // numbers make Parse throw.
            if (fields.Length < 5)
                continue;
            ActionSeq seq = new ActionSeq();
            seq.bundle_path = fields[0];
            seq.offsetX = float.Parse(fields[1], System.Globalization.CultureInfo.InvariantCulture);
            seq.offsetY = float.Parse(fields[2], System.Globalization.CultureInfo.InvariantCulture);
            seq.len = int.Parse(fields[3]);
            seq.actions = new List<string>(fields[4].Split(','));
            (seq.bundle_path.StartsWith("web:") ? m_unexist_seqs : m_exist_seqs).Add(seq);
        }
    }
    void OnMapConfigLoad(string path, string obj_name, object obj, object param)
    {
        // The runtime type must be exactly TextAsset; a subclass or any other object is ignored
        // without an error.
        if (obj != null && typeof(TextAsset) == obj.GetType())
        {
            TextAsset txt = (TextAsset)obj;
            string file = txt.ToString();
            TextReader reader = new StringReader(file);
            string line = "";
            while (true)
            {
                line = reader.ReadLine();
                if (line == null)
                {
                    break;
                }

                line = line.Trim();
                string[] param_array = line.Split(';');
                // Blank lines and lines with a single field are skipped silently. Any other shape
                // not handled below, such as two fields or five, is logged as an error.
                if (line.Equals(""))
                {
                    continue;
                }
                if (param_array.Length < 2)
                {
                    continue;
                }
                else if ((param_array.Length == 3) && (param_array[0].Equals("m")))
                {
                    // Three fields: gender tag, bundle path, action name.
                    Action ani = new Action();
                    ani.action_name = param_array[2];
                    ani.bundle_path = param_array[1];
                    m_male_action[ani.action_name] = ani;
                }
                else if ((param_array.Length == 3) && (param_array[0].Equals("f")))
                {
                    Action ani = new Action();
                    ani.action_name = param_array[2];
                    ani.bundle_path = param_array[1];
                    m_female_action[ani.action_name] = ani;
                }
                else if ((param_array.Length == 4) && (param_array[0].Equals("m")))
                {
                    // A fourth field names another action. It holds no line break, so the reader
                    // yields it once. If that name is not yet in the same gender's table, the
                    // bundle path is cleared to "" and a warning is logged, so the named action
                    // must appear on an earlier line or in an earlier load.
                    Action ani = new Action();
                    ani.action_name = param_array[2];
                    ani.bundle_path = param_array[1];
                    TextReader r = new StringReader(param_array[3]);
                    string _line = "";
                    while (true)
                    {
                        _line = r.ReadLine();
                        if (_line == null)
                        {
                            break;
                        }
                        if (!m_male_action.ContainsKey(_line))
                        {
                            ani.bundle_path = "";
                            LoggerHelper.Warning(" double action contains action = " + _line);
                        }
                    }
                    r.Close();
                    m_male_action[ani.action_name] = ani;
                }
                else if ((param_array.Length == 4) && (param_array[0].Equals("f")))
                {
                    Action ani = new Action();
                    ani.action_name = param_array[2];
                    ani.bundle_path = param_array[1];
                    TextReader r = new StringReader(param_array[3]);
                    string _line = "";
                    while (true)
                    {
                        _line = r.ReadLine();
                        if (_line == null)
                        {
                            break;
                        }
                        if (!m_female_action.ContainsKey(_line))
                        {
                            ani.bundle_path = "";
                            LoggerHelper.Warning(" double action contains action = " + _line);
                        }
                    }
                    r.Close();
                    m_female_action[ani.action_name] = ani;
                }
                else
                {
                    LoggerHelper.Error("some this wrong with ActionMapper.txt");
                }

            }
            reader.Close();
        }
    }

    // 含该动作的已有动作序列, 没有时为null
    public ActionSeq GetActionSeq(string action)
    {
        // Scans in list order and returns the first match, so an action listed in two local
        // sequences resolves to the one that entered the list first.
        foreach (ActionSeq seq in m_exist_seqs)
        {
            if (seq.actions.Contains(action))
                return seq;
        }
        return null;
    }

    // 本地已有的动作序列里的全部动作
    public List<string> GetExistActions()
    {
        // Builds a new list on each call; an action listed in several sequences appears once per
        // sequence.
        List<string> actions = new List<string>();
        foreach (ActionSeq seq in m_exist_seqs)
            actions.AddRange(seq.actions);
        return actions;
    }

    public void StartDownloadUnexistActionSeq()
    {
        // DeleteCallback for ACTION_SEQ_PATH runs before every new task; DownloadUnexistActionSeq
        // calls it again itself.
        StopDownloadUnexistActionSeq();
        DownloadUnexistActionSeq();
    }
    public void StopDownloadUnexistActionSeq()
    {
        DownloadManager.Instance.DeleteCallback(BundlePath.ACTION_SEQ_PATH);
    }

    void DownloadUnexistActionSeq()
    {
        StopDownloadUnexistActionSeq();
        // With nothing to fetch, the begin is reported with NONE_DOWN_MODEL and followed by one
        // AddDownloaded. MainAction therefore gets a begin and a downloaded report on either path.
        if (m_unexist_seqs.Count != 0)
        {
            MainAction.GetInstance().OnLoadBegin(m_unexist_seqs.Count);
            DownloadManager.Instance.AddSeqTask(BundlePath.ACTION_SEQ_PATH , m_unexist_seqs, OnActionSeqDownloaded);
        }
        else
        {
            MainAction.GetInstance().OnLoadBegin(MainAction.NONE_DOWN_MODEL);
            MainAction.GetInstance().AddDownloaded();
        }
    }
    // 取到的序列加入本地已有的序列
    void OnActionSeqDownloaded(string res_path, bool is_suc, object param)
    {
        // Counted before the success check, so failed downloads are counted too.
        MainAction.GetInstance().AddDownloaded();
        // bundle_path keeps the "web:" prefix, so it is added to res_path for the match. An
        // unknown path gives null, Remove then returns false and nothing moves.
        ActionSeq seq = m_unexist_seqs.Find(s => s.bundle_path == "web:" + res_path);
        if (is_suc && m_unexist_seqs.Remove(seq))
            m_exist_seqs.Add(seq);
    }

    public void LoadActionBundle(string res, AssetBundleCallback callback, object param)
    {
        // The caller's callback and param travel together as one KeyValuePair so that
        // OnActionBundleLoaded can hand them back.
        ResourceManager.Instance.CreateResource(res, OnActionBundleLoaded, new KeyValuePair<AssetBundleCallback, object>(callback, param));
    }

    void OnActionBundleLoaded(string res, string res_path, bool suc, object param)
    {
        KeyValuePair<AssetBundleCallback, object> kp = (KeyValuePair<AssetBundleCallback, object>)param;
        if (kp.Key != null && res != null)
        {
            // The first argument is res without its first five characters, so res needs at least
            // five or Substring throws. The caller is told before the sequence lists change.
            kp.Key(res.Substring(5), res, suc, kp.Value);
        }

        if (suc)
            NewActionBundleLoaded(res);
    }

    void NewActionBundleLoaded(string res)
    {
        // Compares res with action names, not bundle paths, and moves only the first sequence that
        // lists it. The return right after RemoveAt keeps the shifted indexes from being read.
        for (int i = 0; i < m_unexist_seqs.Count; i++)
        {
            for (int j = 0; j < m_unexist_seqs[i].actions.Count; j++)
            {
                if (m_unexist_seqs[i].actions[j].Equals(res))
                {
                    ActionSeq seq = m_unexist_seqs[i];
                    m_unexist_seqs.RemoveAt(i);
                    m_exist_seqs.Add(seq);
                    return;
                }
            }
        }
    }
}
