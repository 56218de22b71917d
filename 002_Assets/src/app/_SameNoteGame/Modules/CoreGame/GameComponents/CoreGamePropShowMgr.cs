/*
 * A MonoBehaviour with no fields or behaviour of its own.
 */
using Ixlarel.Assets;
using UnityEngine;

public class CoreGamePropShowMgr : MonoBehaviour
{
    public CoreGamePropShowMgr()
    {
    }
}
