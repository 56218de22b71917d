// 客户端使用的错误码
public enum ERROR_CODE
{
    /// <summary>
    /// SUCCESS is zero, so a default-initialized ERROR_CODE reads as success.
    /// </summary>
    SUCCESS = 0,
    FRIEND_HELP_ALREADY_SEND = 213,    // 已经向好友求助过
}
