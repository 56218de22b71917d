/*
 * Shows a translated alert through MessageBox.Alert and adapts the parameterless ResultMethod
 * callbacks into BtnClickCallBack delegates that ignore the button param.
 */
using System.Collections.Generic;

// 按键显示的消息框: 显示键的文字, 确定/取消时调它们的回调 (没有取消回调时没有取消按钮)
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

    public void Show(string key, ResultMethod onOk, ResultMethod onCancel)
    {
        BtnClickCallBack cancel = null;
        if (onCancel != null)
            cancel = delegate(object param) { onCancel(); };
        // onOk may be null: the wrapper checks it before calling.
        MessageBox.Alert(null, ECTranslateManager.Instance.Translate(key), delegate(object param) { if (onOk != null) onOk(); }, null, cancel, null);
    }
}
