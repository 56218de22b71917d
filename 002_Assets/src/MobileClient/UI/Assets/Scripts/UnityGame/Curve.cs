/*
 * Fetches the curve config and reads the version number on its first line into CurVersion.
 * LoadConfig and CheckVersion issue the same request with the same callback.
 */
using UnityEngine;

public class CurveLib : MonoBehaviour
{
    bool m_Failed = false;
    bool m_Loaded = false;
	
	int CurVersion=0;

    public void LoadConfig()
    {
        ResourceManager.Instance.CreateResource("web:" + BundlePath.CURVE_CFG_PATH, OnConfigLoad);
    }
	
	public void CheckVersion()
	{
		ResourceManager.Instance.CreateResource("web:" + BundlePath.CURVE_CFG_PATH, OnConfigLoad);
	}

    // 配置的第一行是版本号
    void OnConfigLoad(string path, string obj_name, object obj, object param)
    {
        TextAsset txt = obj as TextAsset;
        if (txt == null)
        {
            m_Failed = true;
            return;
        }
        // TryParse sets CurVersion to 0 when the first line is not a number.
        int.TryParse(txt.text.Split('\n')[0].Trim(), out CurVersion);
        m_Loaded = true;
    }
}
