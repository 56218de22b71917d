/*
 * Makes a single request: a platform and a file path go out, and an Md5VerificationResult callback
 * gets the answer.
 */
using UnityEngine;


public interface IHelper
{
    /// <summary>
    /// 向服务器校验客户端版本文件的MD5
    /// </summary>
    void VerifyMd5(int platform, string path, object param, Md5VerificationResult callback);
}
