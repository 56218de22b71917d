using System.Collections.Generic;
using UnityEngine;

public class BagItemSrc : MonoBehaviour
{
    private Dictionary<string, Texture> TextureCache;
    private OnClickBagItemDelegate OnClickCallback;
    private BagItem data;
    private RareBptData rare_data;
    public Transform TfBagAttrisPos;
    public Transform TfLevelUpAttrisPos;
    public Transform TfBagLevelBarPos;
    public Transform TfLevelUpLevelBarPos;
    public UILabel LbName;
    public UILabel LbAttr1;
    public UILabel LbAttr2;
    public UILabel LbAttr3;
    public Transform TfAttrisRoot;
    public UIImageButton IbLevelUpBtn;
    public UISlider SdLevelbar;
    public UILabel LbLevelBarTitle;
    public UILabel LbDateExp;
    public UISprite DefaultIcon;
    public UISprite SpRank;
    public UISprite SpBg;
    public UISprite SpDateBg;
    public UITexture icon;
    public UIImageButton BtnRenew;
    public UILabel RenewBtnText;
    public Transform ExpDateTf;
    public UISprite SpSelected;
    public Transform TfNormalGroup;
    public Transform TfEmptyGroup;
    public UISprite CoupleSp;
    public UISprite NewCoupleClothEff;
    private bool selectFlag;

    public BagItemSrc()
    {
    }

    public void SetNewCoupleClothEff(bool b)
    {
    }

    public void SetLevelBarShow(bool b)
    {
    }

    public void SetLevelUpBtnShow(bool b)
    {
    }

    public void SetTimeLabelShow(bool b)
    {
    }

    public void SetEmpty(bool b)
    {
    }

    public void SetLevelUpPos()
    {
    }

    private void SetLevelBarData(RareBptData data)
    {
    }

    public void SetData(string name, RareBptData data, Dictionary<string, Texture> cache, OnClickBagItemDelegate callback)
    {
    }

    public void OnClickLevelUp()
    {
    }

    public void SetData(string name, BagItem data, Dictionary<string, Texture> cache, OnClickBagItemDelegate callback)
    {
    }

    private void AddToTextureCache(string name, Texture texture)
    {
    }

    private void OnTexLoad(string path, string name, object obj, object param)
    {
    }

    public void SetHighLight(bool h1, bool h2, bool h3)
    {
    }

    public void RefreshRenewBtnText()
    {
    }

    private void TriggerOnClick(BagItem item, bool selectFlag)
    {
    }

    private void OnClick()
    {
    }

    public void SetSelect()
    {
    }

    public void SetUnSelect()
    {
    }
}
