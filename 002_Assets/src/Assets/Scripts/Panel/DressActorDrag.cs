/*
 * Sends every drag delta to the dressing UI's OnDrag3DViewPort; dressUI must be set.
 */
using UnityEngine;

public class DressActorDrag : MonoBehaviour
{
    public DressUI dressUI;

    // 拖动交给换装界面, 如其他界面的 OnDrag3DViewPort 转动角色
    private void OnDrag(Vector2 delta)
    {
        dressUI.gameObject.SendMessage("OnDrag3DViewPort", delta);
    }
}
