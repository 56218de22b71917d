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
        }
    }

    private void OnEnable()
    {
    }

    public override void OnClick_Lock()
    {
    }

    private void OnPress(bool isPress)
    {
    }

    public delegate void SelectMatchTypeHandler(WorldMatchDiffType type);
}
