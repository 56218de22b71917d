/*
 * On Awake, hooks the "tTestNull" button under widgetsRoot so each click moves the first textures
 * entry to its parent's local origin.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class Global : MonoBehaviour
{
    public static GameSoundCtl m_gmSoundCtl = new GameSoundCtl();
    public Transform widgetsRoot;
    public AudioSource[] musics;
    public Transform[] textures;
    private void Awake()
    {
        var btnTestNull = widgetsRoot.GetComponent<UIBase.Button>("tTestNull");
        btnTestNull.callback = OnClickTestNull;
    }

    void OnClickTestNull()
    {
        // Needs at least one element in textures; an empty array throws here.
        textures[0].localPosition = new Vector3(0f, 0f, 0f);
    }
}
