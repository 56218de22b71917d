/*
 * A difficulty button. It shows a player count and swaps its mesh texture between normal and
 * pressed while held. On a click that the UI lock allows, it reports its difficulty to the handler
 * the panel assigned.
 */
using UnityEngine;

public class WorldMatchTypeItem : MonoBehaviourClicker
{
    public UILabel peasonNum;
    public SelectMatchTypeHandler selectMatchTypeHandler;
    private WorldMatchDiffType mItemDiffType;
    public MeshRenderer buttonMeshRenderer;
    public Texture buttonNormal;
    public Texture buttonPress;

    public WorldMatchDiffType itemDiffType
    {
        set
        {
            mItemDiffType = value;
        }
    }

    public int matchPeasonNum
    {
        set
        {
            peasonNum.text = value.ToString();
        }
    }

    private void OnEnable()
    {
        // Resets to the normal texture on enable, so a button hidden while pressed doesn't
        // reappear pressed.
        buttonMeshRenderer.material.mainTexture = buttonNormal;
    }

    public override void OnClick_Lock()
    {
        if (selectMatchTypeHandler != null)
            selectMatchTypeHandler(mItemDiffType);
    }

    private void OnPress(bool isPress)
    {
        buttonMeshRenderer.material.mainTexture = isPress ? buttonPress : buttonNormal;
    }

    public delegate void SelectMatchTypeHandler(WorldMatchDiffType type);
}
