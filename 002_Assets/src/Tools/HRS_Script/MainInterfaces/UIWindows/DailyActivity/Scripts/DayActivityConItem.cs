/*
 * One daily-activity condition row, showing the description, the points per completion, progress
 * as a count and a slider, a done mark and a button that passes its jump code to the handler.
 */
using UnityEngine;

public class DayActivityConItem : MonoBehaviour
{
    public UILabel desLabel;
    public UISlider proSlider;
    public UILabel perAddLabel;
    public UISprite hasDoneSpr;
    public UIImageButton button;
    public UILabel proLabel;

    private int uiTransCode;

    public delegate void OnClickTransUIHandler(int jumpCode);

    public OnClickTransUIHandler onClickTransUIHandler;

    public void SetData(DailyActivityCondData data)
    {
        uiTransCode = data.uiJumpCode;
        desLabel.text = data.desStr;
        perAddLabel.text = "+" + data.perAddValue;
        proLabel.text = data.curCount + "/" + data.maxCount;
        // A max of zero gives a slider of 0 instead of dividing by zero. 3 of 5 gives 0.6 and the
        // label 3/5.
        proSlider.value = data.maxCount > 0 ? (float)data.curCount / data.maxCount : 0;
        hasDoneSpr.gameObject.SetActive(data.curCount >= data.maxCount);
        // The jump button shows only while the condition is unfinished and its code is not none.
        button.gameObject.SetActive(data.curCount < data.maxCount && uiTransCode != (int)DayActivityUI.UITransCode.none);
    }

    private void OnClickGoTrans()
    {
        if (onClickTransUIHandler != null)
            onClickTransUIHandler(uiTransCode);
    }
}
