/*
 * Holds the sprite and effect references of one prop slot.
 */
using UnityEngine;

public class CoreGamePropItem : MonoBehaviour
{
    public UISprite propSpr;
    public UISprite bgSpr;
    public GameObject effect;

    public CoreGamePropItem()
    {
    }
}
