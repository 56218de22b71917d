/*
 * Unloads each listed texture asset once, when the component starts.
 */
using UnityEngine;

public class ForceUnloadTexture : MonoBehaviour
{
    public Texture[] textureToUnload;

    private void Start()
    {
        foreach (Texture tex in textureToUnload)
        {
            Resources.UnloadAsset(tex);
        }
    }
}
