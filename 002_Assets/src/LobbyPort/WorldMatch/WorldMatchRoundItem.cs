/*
 * One row in the round list. Setting roundData stores the round and fills the reward, score and
 * fee labels. The row's handler passes the stored round back to the callback the panel set.
 */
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
            mData = value;
            rewardNum.text = value.winMoney.ToString();
            rewardScore.text = value.rewardScore.ToString();
            costMoney.text = value.admission.ToString();
        }
    }

    private void OnEnterRoundHandler()
    {
        if (selectMatchRoundHandler != null)
            selectMatchRoundHandler(mData);
    }

    public delegate void SelectMatchRoundHandler(WorldMatchInfoData data);
}
