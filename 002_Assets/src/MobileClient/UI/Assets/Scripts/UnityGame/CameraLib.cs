/*
 * Loads the camera config and requests each distinct camera resource once. As each resource
 * arrives, CreateCamera instantiates one child camera for every config entry that uses it.
 * CreateCamera reads m_CameraLib, which OnConfigLoad fills.
 */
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

    // 每行: 相机名;相机资源;视角
    void OnConfigLoad(string path, string obj_name, object obj, object param)
    {
        TextAsset txt = obj as TextAsset;
        if (txt == null)
        {
            m_Failed = true;
            return;
        }
        // Each load builds a new table, so entries from a previous config are dropped.
        m_CameraLib = new Dictionary<string, CameraInfo>();
        foreach (string line in txt.text.Split('\n'))
        {
            string[] fields = line.Trim().Split(';');
            // Lines with fewer than three fields, blank lines included, are skipped; a bad view
            // angle makes float.Parse throw.
            if (fields.Length < 3)
                continue;
            CameraInfo info = new CameraInfo();
            info.ResName = fields[1];
            info.Fov = float.Parse(fields[2], System.Globalization.CultureInfo.InvariantCulture);
            // 同一相机资源只请求一次: 它的应答生成所有用它的相机
            if (!new List<CameraInfo>(m_CameraLib.Values).Exists(c => c.ResName == info.ResName))
                ResourceManager.Instance.CreateResource(info.ResName, CreateCamera);
            // A repeated camera name replaces the earlier entry, leaving one camera for that name.
            m_CameraLib[fields[0]] = info;
        }
        m_Loaded = true;
    }


    // 相机资源加载完成: 生成配置中用它的相机, 视角取自配置
    public void CreateCamera(string path, string name, object obj, object param)
    {
        GameObject prefab = obj as GameObject;
        if (prefab == null)
            return;
        foreach (KeyValuePair<string, CameraInfo> pair in m_CameraLib)
        {
            // The path must equal ResName exactly. Example: entries A and B that both use resource
            // R give two instances named A and B, each with its own view angle.
            if (pair.Value.ResName != path)
                continue;
            GameObject go = (GameObject)Instantiate(prefab);
            go.name = pair.Key;
            go.transform.parent = transform;
            Camera cam = go.GetComponent<Camera>();
            if (cam == null)
                cam = go.AddComponent<Camera>();
            cam.fieldOfView = pair.Value.Fov;
        }
    }

}
