/*
 * One reward box on the daily-activity bar. InitBoxItem places it by x, records its threshold and
 * rewards and picks its state. Setting state swaps the sprite and scale, and the selection effect
 * follows isSelected. A click reports the box's index through onClickDayActivityBoxItemHandler,
 * which DayActivityUI uses to select the box.
 */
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
            curState = value;
            ChangeState();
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
            mIsSelected = value;
            effect.SetActive(mIsSelected);
        }
    }

    public void SetBoxesSelected(int selectedIndex)
    {
        // Only the box whose index matches is selected, and every other box turns its effect off.
        isSelected = selectedIndex == mIndex;
    }

    private int curActrwardValue;

    public float normalRate = 1;
    public float openRate = 2.4f;

    public void InitBoxItem(DailyActivityRewardInfo rInfo, int nowAcValue, int index, float posX)
    {
        mIndex = index;
        curActrwardValue = rInfo.value;
        rewardsInfos = rInfo.rewardList;
        needDayActivityLabel.text = rInfo.value.ToString();
        transform.localPosition = new Vector3(posX, transform.localPosition.y, transform.localPosition.z);
        // Claimed boxes become hasGet, reached boxes normal and the rest locked. A box with value
        // 60 is locked at 45 points and normal at 60.
        state = rInfo.hasGet ? BoxItemState.hasGet : nowAcValue >= rInfo.value ? BoxItemState.normal : BoxItemState.locked;
    }

    private void ChangeState()
    {
        // 打开的宝箱图大些
        boxSpr.spriteName = (isBigBox ? "BigBox" : "Box") + curState;
        // The sprite name is the prefix followed by the enum name, such as BigBoxhasGet. Open
        // boxes use openRate as their scale and the rest use normalRate.
        float rate = curState == BoxItemState.hasGet ? openRate : normalRate;
        boxSpr.transform.localScale = new Vector3(rate, rate, 1);
    }

    public LotteryRewardInfo GetLotteryRewardInfo()
    {
        // Returns the first reward, or null when there is none; a null hides the reward preview.
        if (rewardsInfos == null || rewardsInfos.Count == 0)
            return null;
        return rewardsInfos[0];
    }

    public override void OnClick_Lock()
    {
        if (onClickDayActivityBoxItemHandler != null)
            onClickDayActivityBoxItemHandler(mIndex);
    }
}
