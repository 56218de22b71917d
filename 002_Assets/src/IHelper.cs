using UnityEngine;

/// <summary>
/// 客户端版本文件校验：Config.xml  接口回调
/// </summary>
public delegate void Md5VerificationResult(ServerMd5Response serverResponse, object param);

public interface IHelper
{
    /// <summary>
    /// 向服务器校验客户端版本文件的MD5
    /// </summary>
    void VerifyMd5(int platform, string path, object param, Md5VerificationResult callback);
}
