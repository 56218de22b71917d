/*
 * Keeps its object on its parent's z = 0 plane by clearing the local z position each LateUpdate.
 */
using UnityEngine;

public class SetZ0 : MonoBehaviour
{
    void Start()
    {
    }

    void Update()
    {
    }

    // 动画之后把 z 归零
    void LateUpdate()
    {
        Vector3 pos = transform.localPosition;
        pos.z = 0;
        transform.localPosition = pos;
    }
}
