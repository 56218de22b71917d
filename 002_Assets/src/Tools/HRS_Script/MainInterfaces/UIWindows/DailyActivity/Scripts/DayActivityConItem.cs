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
    }

    private void OnClickGoTrans()
    {
    }
}
