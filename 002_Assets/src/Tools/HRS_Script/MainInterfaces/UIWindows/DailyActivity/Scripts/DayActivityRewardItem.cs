using UnityEngine;

public class DayActivityRewardItem : MonoBehaviour
{
    public UILabel descripLabel;
    public UITexture iconTexture;
    public UISprite rankSprite;
    public UISprite mPropIcon;

    private LotteryRewardInfo mLotterInfo;

    public void SetData(LotteryRewardInfo info)
    {
    }

    private void FreshDescripLabel(LotteryRewardInfo info)
    { 
    }

    public void OnTexLoad(string path, string name, object obj, object param)
    {
    }
    //用贴图上的图标贴昨当选中时的图标.

    private void DownloadIconToTexture()
    {
    }

    private void ShowIcon()
    {
    }
}
