using Ixlarel.Assets;
using System.Collections.Generic;
using UnityEngine;

public class CoreGamePropShowPanel : MonoBehaviour
{
    private CoreGamePropShowAniItem[] propItems;
    private CoreGamePropShowAniItem currentShowItem;
    private InGameEffectType[] types;
    private List<InGameEffectType> currentShowTypes;
    public AnimationEndCallHandler animationEndCallHandler;
    public float alphaTime;
    public float aniEndTime;
    public float delayTime;
    private List<InGameEffectData> mData;
    private UIPanel mPanel;

    public CoreGamePropShowPanel()
    {
    }

    public void BeginShowPropPanelAni()
    {
    }

    private void GetPropInfoCallBack(CallCenter.ResultType result, int errorCode, List<PropInfo> propsInfo)
    {
    }

    public void InitData(List<InGameEffectData> data)
    {
    }

    private void LastItemHasShow()
    {
    }

    public delegate void AnimationEndCallHandler();
}
