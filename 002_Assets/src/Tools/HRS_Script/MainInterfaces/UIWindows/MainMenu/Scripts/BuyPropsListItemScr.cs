/*
 * One prop entry in a purchase list. It shows the price, description, icon, currency and owned
 * count, forwards a buy click to a configured target, and plays effects and sounds for the result.
 */
using System;
using UnityEngine;
using BaseServer;
using Mimemex.Msg;
using HRS.Message;
using HRS.Report;


public class BuyPropsListItemSrc : MonoBehaviour
{
    public PropInfo propInfo;

    public GameObject BuyButton;

    public GameObject Target;

    public String FunctionName;

    public UILabel Price;

    public UILabel Description;

    public UILabel Num;

    public UISprite NumBackground;

    public UISprite MoneyIcon;

    public UISprite PropIcon;
    
    public UISprite Background;

    public GameObject ui_random_item_effect;
    public GameObject ui_normal_item_effect;
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void OnBuyButtonClick()
    {
        // Unity's SendMessage calls the method named FunctionName on Target and passes this item,
        // so both must be set.
        Target.SendMessage(FunctionName, this);
    }

    public void PlayRandomEffect()
    {
        // Turning the effect off and on again restarts it even when it is already active.
        ui_random_item_effect.SetActive(false);
        ui_random_item_effect.SetActive(true);
    }

    public void PlayNormalEffect()
    {
        ui_normal_item_effect.SetActive(false);
        ui_normal_item_effect.SetActive(true);
    }

    public void SetInfo(PropInfo info)
    {
        propInfo = info;
        Price.text = info.Price.ToString();
        Description.text = info.Description;
        PropIcon.spriteName = info.IconName;
        // Price type 1 shows the gold icon, and every other value shows diamonds.
        MoneyIcon.spriteName = info.PriceType == 1 ? "gold" : "diamond";
        updatePropNumUI(info.Num);
    }

    /// <summary>
    /// 播放失败或成功的声音.
    /// </summary>
    /// <param name="success"></param>
    public void PlaySound(bool success)
    {
        NGUITools.PlaySound(Resources.Load(success ? "Sound/buy_success" : "Sound/buy_fail") as AudioClip);
    }

    public void UpdatePropNum(int propNum)
    {
        // Stores the count in propInfo as well as in the labels.
        propInfo.Num = propNum;
        updatePropNumUI(propNum);
    }

    private void updatePropNumUI(int propNum)
    {
        Num.text = propNum.ToString();
        // A count of zero hides the number and its background.
        Num.gameObject.SetActive(propNum > 0);
        NumBackground.gameObject.SetActive(propNum > 0);
    }
}
