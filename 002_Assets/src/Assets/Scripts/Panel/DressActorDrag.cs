using UnityEngine;

public class DressActorDrag : MonoBehaviour
{
    public DressUI dressUI;

    private void OnDrag(Vector2 delta)
    {
    }
}
