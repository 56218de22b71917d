/*
 * Fills and drives one bag cell. The rare-item SetData shows the name, up to three attributes,
 * rank, level bar, level-up and renew buttons, expiry and icon, taking the icon from the shared
 * texture cache or ResourceManager. The plain SetData shows a name or the empty look. Clicking
 * toggles the selection mark and reports the item, the new state and the cell's local x position
 * to the callback given to SetData.
 */
using System.Collections.Generic;
using UnityEngine;

public class BagItemSrc : MonoBehaviour
{
    /// <summary>
    /// Cache shared with the caller and keyed by the icon request name; textures loaded here are
    /// added to it.
    /// </summary>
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
    /// <summary>
    /// Selection state, flipped on each click and reset by SetSelect and SetUnSelect.
    /// </summary>
    private bool selectFlag;

    public BagItemSrc()
    {
    }

    public void SetNewCoupleClothEff(bool b)
    {
        NewCoupleClothEff.gameObject.SetActive(b);
    }

    public void SetLevelBarShow(bool b)
    {
        SdLevelbar.gameObject.SetActive(b);
    }

    public void SetLevelUpBtnShow(bool b)
    {
        IbLevelUpBtn.gameObject.SetActive(b);
    }

    public void SetTimeLabelShow(bool b)
    {
        ExpDateTf.gameObject.SetActive(b);
    }

    public void SetEmpty(bool b)
    {
        TfEmptyGroup.gameObject.SetActive(b);
        // The empty group and the normal group are always shown oppositely.
        TfNormalGroup.gameObject.SetActive(!b);
    }

    public void SetLevelUpPos()
    {
        // 升级界面里属性和等级条换到升级时的位置
        TfAttrisRoot.localPosition = TfLevelUpAttrisPos.localPosition;
        SdLevelbar.transform.localPosition = TfLevelUpLevelBarPos.localPosition;
    }

    private void SetLevelBarData(RareBptData data)
    {
        int range = data.cur_max_level - data.cur_min_level;
        // With min 1, max 5 and current 3 the bar is (3-1)/4 = 0.5 and the label reads 3/5; when
        // max equals min the bar is full.
        SdLevelbar.value = range > 0 ? (float)(data.cur_bpt_level - data.cur_min_level) / range : 1f;
        LbLevelBarTitle.text = data.cur_bpt_level + "/" + data.cur_max_level;
    }

    public void SetData(string name, RareBptData data, Dictionary<string, Texture> cache, OnClickBagItemDelegate callback)
    {
        rare_data = data;
        TextureCache = cache;
        OnClickCallback = callback;
        SetEmpty(false);
        LbName.text = data.name;
        // 属性以逗号分隔, 最多三条
        string[] attrs = (data.attributes ?? "").Split(',');
        UILabel[] labels = { LbAttr1, LbAttr2, LbAttr3 };
        // Labels without an entry are cleared: "a,b" fills two labels and blanks the third. Null
        // attributes split into one empty entry, which leaves all three blank.
        for (int i = 0; i < labels.Length; i++)
            labels[i].text = i < attrs.Length ? attrs[i] : "";
        SpRank.spriteName = "rank_" + data.rank;
        SetLevelBarData(data);
        SetLevelBarShow(true);
        // Level-up is offered only when the item can grow and is not at its maximum level.
        SetLevelUpBtnShow(data.can_grow_up && !data.isMaxLevel);
        SetNewCoupleClothEff(data.isNextCoupleClothEffUp);
        SetTimeLabelShow(!data.isLastForever);
        // Permanent items hide the date; other items show their expiry as year-month-day.
        LbDateExp.text = data.isLastForever ? "" : data.expirationTime.ToString("yyyy-MM-dd");
        RefreshRenewBtnText();
        Texture tex;
        // A cached texture is applied at once, in the shape of a load callback; otherwise
        // ResourceManager answers on its next Update.
        if (cache != null && cache.TryGetValue(data.icon_url, out tex))
            OnTexLoad(data.icon_url, name, tex, null);
        else
            ResourceManager.Instance.CreateResource(data.icon_url, OnTexLoad);
    }

    public void OnClickLevelUp()
    {
        // The item id is stored before the state switch, which pushes the current state.
        CallCenter.Instance.GetModule<IRareBpt>().SetLastRequestItemId(rare_data.id);
        SwitchStateHelper.SwitchStateAndPushOld(MainStateManager.State.ClothLevelUp, null);
    }

    public void SetData(string name, BagItem data, Dictionary<string, Texture> cache, OnClickBagItemDelegate callback)
    {
        this.data = data;
        TextureCache = cache;
        OnClickCallback = callback;
        // Null data shows the empty group instead of the normal one.
        SetEmpty(data == null);
        LbName.text = name;
        SetLevelBarShow(false);
        SetLevelUpBtnShow(false);
    }

    private void AddToTextureCache(string name, Texture texture)
    {
        // Null textures are not cached, so a failed load is requested again next time.
        if (TextureCache != null && texture != null)
            TextureCache[name] = texture;
    }

    /// <summary>
    /// ResourceManager passes the full request string first, which matches the icon_url key used
    /// for the cache lookup.
    /// </summary>
    private void OnTexLoad(string path, string name, object obj, object param)
    {
        Texture tex = obj as Texture;
        AddToTextureCache(path, tex);
        icon.mainTexture = tex;
        // Anything that is not a Texture, including null, clears the icon and shows DefaultIcon.
        DefaultIcon.gameObject.SetActive(tex == null);
    }

    public void SetHighLight(bool h1, bool h2, bool h3)
    {
        UILabel[] labels = { LbAttr1, LbAttr2, LbAttr3 };
        bool[] hs = { h1, h2, h3 };
        for (int i = 0; i < labels.Length; i++)
            labels[i].color = hs[i] ? Color.green : Color.white;
    }

    public void RefreshRenewBtnText()
    {
        // 限时的衣服可以续费, 未拥有的可以购买
        BtnRenew.gameObject.SetActive(rare_data != null && !rare_data.isLastForever && rare_data.haveCommodity);
        RenewBtnText.text = rare_data != null && rare_data.bpt_state == RareBptState.NotOwned ? "购买" : "续费";
    }

    private void TriggerOnClick(BagItem item, bool selectFlag)
    {
        if (OnClickCallback != null)
            OnClickCallback(item, selectFlag, transform.localPosition.x);
    }

    private void OnClick()
    {
        // The selection flips before the callback, which receives the new state.
        if (selectFlag)
            SetUnSelect();
        else
            SetSelect();
        TriggerOnClick(data, selectFlag);
    }

    public void SetSelect()
    {
        selectFlag = true;
        SpSelected.gameObject.SetActive(true);
    }

    public void SetUnSelect()
    {
        selectFlag = false;
        SpSelected.gameObject.SetActive(false);
    }
}
