/*
 * Plays one lamp broadcast as a timed chain of steps driven by Update. The bar flips in with the
 * scale tween and holds. The text then scrolls to local position zero and fades out, and after a
 * short wait the owner is told the message finished. Each step sets the next action and the
 * Time.time when it is due, and Update runs it once that time has passed. Play stores the
 * durations in seconds, shows the object and starts the chain, and the finished callback lets the
 * owner start the next message.
 */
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
    public bool IsPlaying { get { return isPlaying; } }

    //div
    TweenScale tweenScale;

    //content
    TweenAlpha tweenAlpha;
    TweenPosition tweenPos;

    UILabel mLabel;
    public UILabel mScrollLabel;
    Vector3 mScrollStartPos;

    public UIPanel panel;

    // 下一步的时间和要做的事: 展开 -> 停留 -> 滚动 -> 淡出 -> 空闲 -> 下一条
    float mNextTime;
    /// <summary>
    /// Cleared before each step runs, so a step that schedules the next one is not overwritten.
    /// </summary>
    System.Action mNextStep;

    public void Play(string content, float riseTime, float holdOnTime, float fadeOutTime, float scrollTime, float freeTime, bool isLobby)
    {
        mContent = content;
        mRiseTime = riseTime;
        mHoldOnTime = holdOnTime;
        mFadeOutTime = fadeOutTime;
        mScrollTime = scrollTime;
        mFreeTime = freeTime;
        isPlaying = true;
        isFadingOut = false;
        SetShow(true, isLobby);
        StartFlip();
    }

    void StartScroll()
    {
        mScrollLabel.text = mContent;
        mScrollLabel.transform.localPosition = mScrollStartPos;
        // Each scroll starts from the position captured in Awake and moves to local zero over
        // mScrollTime seconds.
        tweenPos = TweenPosition.Begin(mScrollLabel.gameObject, mScrollTime, Vector3.zero);
        mNextTime = Time.time + mScrollTime;
        mNextStep = OnScorllEnd;
    }

    void OnScorllEnd()
    {
        StartTweenAlpha();
    }

    // 展开灯条, 显示这一条 (上一条的展开和淡出回到开头)
    void StartFlip()
    {
        mLabel.text = mContent;
        tweenAlpha.ResetToBeginning();
        tweenScale.ResetToBeginning();
        // Only the scale tween is enabled here; the alpha tween waits for StartTweenAlpha.
        tweenScale.enabled = true;
        mNextTime = Time.time + mRiseTime;
        mNextStep = OnRiseEnd;
    }

    public void StartTweenAlpha()
    {
        isFadingOut = true;
        // Play(true) runs the alpha tween forward.
        tweenAlpha.Play(true);
        mNextTime = Time.time + mFadeOutTime;
        mNextStep = OnFadeEnd;
    }

    public void OnRiseEnd()
    {
        mNextTime = Time.time + mHoldOnTime;
        mNextStep = StartScroll;
    }

    public void OnFadeEnd()
    {
        isFadingOut = false;
        mNextTime = Time.time + mFreeTime;
        mNextStep = TriggerNextPlay;
    }

    void TriggerNextPlay()
    {
        // Cleared before the callback, so when the callback calls Play again for the next message,
        // isPlaying ends up true.
        isPlaying = false;
        if (PlayFinishedCallback != null)
            PlayFinishedCallback();
    }


    void Awake()
    {
        tweenScale = gameObject.GetMissingComponent<TweenScale>();
        mLabel = mContentTrans.gameObject.GetMissingComponent<UILabel>();
        tweenAlpha = mContentTrans.gameObject.GetMissingComponent<TweenAlpha>();
        // Captured once, so every scroll starts from the label's position in the scene.
        mScrollStartPos = mScrollLabel.transform.localPosition;
    }

    public void SetShow(bool b,bool isLobby)
    {
        gameObject.SetActive(b);
    }

    void Update()
    {
        // Steps are timed by Time.time, and a deactivated object gets no Update, so a step that
        // falls due while hidden runs once the object is shown again.
        if (!isPlaying || mNextStep == null || Time.time < mNextTime)
            return;
        System.Action step = mNextStep;
        mNextStep = null;
        step();
    }
}
