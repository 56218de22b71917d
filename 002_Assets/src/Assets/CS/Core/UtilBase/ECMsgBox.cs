using System.Collections.Generic;

// 按键显示的消息框: 记下当前显示的框和它的确定/取消回调
public class ECMsgBox
{
    private static ECMsgBox sInstance;
    public static ECMsgBox Instance
    {
        get
        {
            if (sInstance == null)
                sInstance = new ECMsgBox();
            return sInstance;
        }
    }

    public string CurrentKey;
    private ResultMethod mOnOk;
    private ResultMethod mOnCancel;

    public void Show(string key, ResultMethod onOk, ResultMethod onCancel)
    {
        CurrentKey = key;
        mOnOk = onOk;
        mOnCancel = onCancel;
    }
}
