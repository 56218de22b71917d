using System.Collections.Generic;
using UnityEngine;

public class CameraLib : MonoBehaviour
{
    private Dictionary<string, CameraInfo> m_CameraLib;

    bool m_Failed = false;
    bool m_Loaded = false;

    public void LoadConfig()
    {
        ResourceManager.Instance.CreateResource("web:" + BundlePath.CAMERA_CFG_PATH, OnConfigLoad);
    }

    void OnConfigLoad(string path, string obj_name, object obj, object param)
    {
    }


    public void CreateCamera(string path, string name, object obj, object param)
    {
    }

}
