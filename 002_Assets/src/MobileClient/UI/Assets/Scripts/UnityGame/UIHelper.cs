/*
 * Shows alert boxes for request results. Timeouts and failures get a translated message. For
 * switch errors, the caller's own text comes first, then the request result, then a translated key
 * built from the error code, such as AbendMessageBox12 for 12.
 */
using UnityEngine;
using System.Security.Cryptography;

public class UIHelper
{
    // 请求超时或失败时告诉玩家
    public static void AlertCallResult(CallCenter.ResultType result)
    {
        if (result != CallCenter.ResultType.SUCCEED)
            MessageBox.Alert(null, ECTranslateManager.Instance.Translate(result == CallCenter.ResultType.TIMEOUT ? "NetTimeout" : "NetFailed"));
    }

    // 切换命令的错误: 给了文字就显示它, 否则显示请求结果或错误码
    public static void AlertSwitchError(string customErrorInfo, CallCenter.ResultType result, int err)
    {
        if (!string.IsNullOrEmpty(customErrorInfo))
            MessageBox.Alert(null, customErrorInfo);
        else if (result != CallCenter.ResultType.SUCCEED)
            AlertCallResult(result);
        else
            MessageBox.Alert(null, ECTranslateManager.Instance.Translate(string.Format("AbendMessageBox{0}", err)));
    }
}
