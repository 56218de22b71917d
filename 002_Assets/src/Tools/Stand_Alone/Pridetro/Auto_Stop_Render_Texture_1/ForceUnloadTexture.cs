using UnityEngine;

public class ForceUnloadTexture : MonoBehaviour
{
    public Texture[] textureToUnload;

    private void Start()
    {
    }
}
