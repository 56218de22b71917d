using UnityEngine;

public class ResourceManager : MonoBehaviour
{
    public ResourceManager()
    {
    }

    private void Start()
    {
    }

    private void Update()
    {
    }
}
