using UnityEngine;
using System.Collections.Generic;

public class DayActivityBoxItem : MonoBehaviourClicker
{
    public UILabel needDayActivityLabel;
    public UISprite boxSpr;
    public bool isBigBox;

    private BoxItemState curState = BoxItemState.normal;

    public enum BoxItemState
    {
        normal = 0,
        locked = 1,
        hasGet = 2,
    }

    public BoxItemState state
    {
        set
        {
        }
    }

    List<LotteryRewardInfo> rewardsInfos = null;
    private int mIndex;

    public delegate void OnClickDayActivityBoxItemHandler(int index);

    public OnClickDayActivityBoxItemHandler onClickDayActivityBoxItemHandler;
    public GameObject effect;


    bool mIsSelected = false;
    public bool isSelected
    {
        set
        {
        }
    }

    public void SetBoxesSelected(int selectedIndex)
    {
    }

    private int curActrwardValue;

    public float normalRate = 1;
    public float openRate = 2.4f;

    public void InitBoxItem(DailyActivityRewardInfo rInfo, int nowAcValue, int index, float posX)
    {
    }

    private void ChangeState()
    {
    }

    public LotteryRewardInfo GetLotteryRewardInfo()
    {
        if (rewardsInfos == null || rewardsInfos.Count == 0)
            return null;
        return rewardsInfos[0];
    }

    public override void OnClick_Lock()
    {
    }
}
