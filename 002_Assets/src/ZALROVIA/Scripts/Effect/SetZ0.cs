using UnityEngine;

public class SetZ0 : MonoBehaviour
{
    void Start()
    {
    }

    void Update()
    {
    }

    void LateUpdate()
    {
    }
}
