using UnityEngine;

public class WorldMatchRoundItem : MonoBehaviour
{
    public UILabel rewardNum;
    public UILabel rewardScore;
    public UILabel costMoney;
    public SelectMatchRoundHandler selectMatchRoundHandler;
    private WorldMatchInfoData mData;

    public WorldMatchInfoData roundData
    {
        set
        {
        }
    }

    private void OnEnterRoundHandler()
    {
    }

    public delegate void SelectMatchRoundHandler(WorldMatchInfoData data);
}
