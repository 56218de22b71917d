/*
 * Plays an intro showing each kind of equipped prop. InitData keeps the equipped item data,
 * collects its distinct types in first-seen order and asks the prop module for prop info. The
 * reply callback creates one item per type with its description and starts the animation, and when
 * the last item's move finishes, animationEndCallHandler is called. A failed reply shows nothing
 * and never calls the handler.
 */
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
        for (int i = 0; i < propItems.Length; i++)
        {
            currentShowItem = propItems[i];
            currentShowItem.ShowWithAlpha(alphaTime);
            // Durations grow with i, so later items arrive later. Example: aniEndTime 0.5 and
            // delayTime 0.2 give 0.5, 0.7 and 0.9 seconds for three items.
            currentShowItem.ShowEndTweenPos(aniEndTime + delayTime * i);
        }
        // 最后一项移到位才算播完
        EventDelegate.Add(currentShowItem.GetComponent<TweenPosition>().onFinished, LastItemHasShow);
    }

    private void GetPropInfoCallBack(CallCenter.ResultType result, int errorCode, List<PropInfo> propsInfo)
    {
        if (result != CallCenter.ResultType.SUCCEED || errorCode != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
            return;
        propItems = new CoreGamePropShowAniItem[currentShowTypes.Count];
        for (int i = 0; i < propItems.Length; i++)
        {
            // 说明取自所带道具的 ID (InGameEffectData.ID) 对应的道具
            InGameEffectData data = mData.Find(d => d.Type == (int)currentShowTypes[i]);
            PropInfo prop = propsInfo.Find(p => p.Id == data.ID);
            propItems[i] = NGUITools.AddChild(gameObject, (GameObject)Resources.Load("UI/CoreGame/CoreGamePropShowAniItem")).GetComponent<CoreGamePropShowAniItem>();
            propItems[i].SetData(currentShowTypes[i], prop != null ? prop.Description : "");
        }
        BeginShowPropPanelAni();
    }

    public void InitData(List<InGameEffectData> data)
    {
        mData = data;
        mPanel = gameObject.GetMissingComponent<UIPanel>();
        currentShowTypes = new List<InGameEffectType>();
        foreach (InGameEffectData d in data)
        {
            if (!currentShowTypes.Contains((InGameEffectType)d.Type))
                currentShowTypes.Add((InGameEffectType)d.Type);
        }
        types = currentShowTypes.ToArray();
        CallCenter.Instance.GetModule<IProp>().GetPropsInfo(GetPropInfoCallBack, null);
    }

    private void LastItemHasShow()
    {
        if (animationEndCallHandler != null)
            animationEndCallHandler();
    }

    public delegate void AnimationEndCallHandler();
}
