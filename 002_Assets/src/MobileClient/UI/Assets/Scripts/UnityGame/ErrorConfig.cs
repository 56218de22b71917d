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

    static string sFileName = null;

    static string sErrorExpire;
    static string sErrorPermission;
    static string sErrorBusy;
    static string sErrorUnknown;
	
	void InitMSDKError()
	{
  }

    void LoadCfg()
    {
    }
}
