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

    void OnConfigLoad(string path, string obj_name, object obj, object param)
    {
      
    }
}
