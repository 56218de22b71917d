// 界面层回调的操作结果
public class OperationResultData_ForUI
{
    public CallCenter.ResultType result;
    public int errorCode;
}

/// <summary>
/// UI callback shape: call result, error code, typed data and the caller's param.
/// </summary>
public delegate void CallBack_ForUI<T>(CallCenter.ResultType result, int err, T data, object param);
