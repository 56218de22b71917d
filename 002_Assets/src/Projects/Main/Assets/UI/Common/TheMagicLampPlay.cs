using UnityEngine;

using VelneVia.Services;
using DataConfig;

public class TheMagicLampPlay : MonoBehaviour
{
    public delegate void PlayFinished();
    public PlayFinished PlayFinishedCallback;

    string mContent;
    public Transform mContentTrans;

    float mRiseTime;
    float mHoldOnTime;
    float mFadeOutTime;
    float mScrollTime;
    float mFreeTime;
    
    bool isPlaying;
    bool isFadingOut;

    //div
    TweenScale tweenScale;

    //content
    TweenAlpha tweenAlpha;
    TweenPosition tweenPos;

    UILabel mLabel;
    public UILabel mScrollLabel;

    public UIPanel panel;

    public void Play(string content, float riseTime, float holdOnTime, float fadeOutTime, float scrollTime, float freeTime, bool isLobby)
    {
    }

    void StartScroll()
    {
    }

    void OnScorllEnd()
    {
    }

    void StartFlip()
    {
    }

    public void StartTweenAlpha()
    {
    }

    public void OnRiseEnd()
    {
    }

    public void OnFadeEnd()
    {
    }

    void TriggerNextPlay()
    {
    }


    void Awake()
    {
    }

    public void SetShow(bool b,bool isLobby)
    {
    }

    void Update()
    {

    }
}
