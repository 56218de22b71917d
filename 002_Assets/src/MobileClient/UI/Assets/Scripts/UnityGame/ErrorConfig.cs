/*
 * Loads error texts: fixed messages for four MSDK error categories, plus a map from
 * Data/ErrorConfig.txt that takes each error code to either a message or an MSDK category.
 */
using BaseUtil;
using System.Collections.Generic;
using UnityEngine;

public class MSDKErrorInfo
{
    public MSDK_ERROR_TYPE errorType;
    public string errorDesc;
}

public class ErrorConfig
{
    Dictionary<int , string> mErrorMap;
	
	Dictionary<MSDK_ERROR_TYPE, string> mMSDKErrorDescMap;

    Dictionary<int, MSDK_ERROR_TYPE> mMSDKErrorTypeMap;

    static string sFileName = "Data/ErrorConfig.txt";

    static string sErrorExpire = "登录已过期, 请重新登录";
    static string sErrorPermission = "没有权限, 请重新授权";
    static string sErrorBusy = "请求过于频繁, 请稍后再试";
    static string sErrorUnknown = "未知错误";
	
    public ErrorConfig()
    {
        InitMSDKError();
        LoadCfg();
    }
	
	void InitMSDKError()
	{
        mMSDKErrorDescMap = new Dictionary<MSDK_ERROR_TYPE, string>();
        mMSDKErrorDescMap[MSDK_ERROR_TYPE.MET_EXPIRE] = sErrorExpire;
        mMSDKErrorDescMap[MSDK_ERROR_TYPE.MET_PERMISSION] = sErrorPermission;
        mMSDKErrorDescMap[MSDK_ERROR_TYPE.MET_BUSY] = sErrorBusy;
        mMSDKErrorDescMap[MSDK_ERROR_TYPE.MET_UNKOWN] = sErrorUnknown;
  }

    // 每行 "错误码=文字"; 文字是 MSDK 错误类别名时记为该 MSDK 错误码的类别
    void LoadCfg()
    {
        mErrorMap = new Dictionary<int, string>();
        mMSDKErrorTypeMap = new Dictionary<int, MSDK_ERROR_TYPE>();
        foreach (string line in System.IO.File.ReadAllLines(sFileName))
        {
            string[] parts = line.Split('=');
            // Lines without "=" are skipped. A code that is not an integer makes int.Parse throw,
            // and an absent file makes ReadAllLines throw, so construction fails.
            if (parts.Length < 2)
                continue;
            int code = int.Parse(parts[0].Trim());
            MSDK_ERROR_TYPE type;
            // Enum.TryParse also accepts numbers, so a text such as "2" is stored as a category.
            // Text after a second "=" is dropped, and a later line with the same code replaces the
            // earlier one in its map.
            if (System.Enum.TryParse(parts[1].Trim(), out type))
                mMSDKErrorTypeMap[code] = type;
            else
                mErrorMap[code] = parts[1].Trim();
        }
    }
}
