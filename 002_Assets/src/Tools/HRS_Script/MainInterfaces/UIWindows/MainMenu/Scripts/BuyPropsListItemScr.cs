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
    }

    public void PlayRandomEffect()
    {
    }

    public void PlayNormalEffect()
    {
    }

    public void SetInfo(PropInfo info)
    {
    }

    /// <summary>
    /// 播放失败或成功的声音.
    /// </summary>
    /// <param name="success"></param>
    public void PlaySound(bool success)
    {
    }

    public void UpdatePropNum(int propNum)
    {
    }

    private void updatePropNumUI(int propNum)
    {
    }
}
