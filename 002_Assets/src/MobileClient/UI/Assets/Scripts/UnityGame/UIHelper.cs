using UnityEngine;
using System.Security.Cryptography;

public class UIHelper
{
    public static void AlertCallResult(CallCenter.ResultType result)
    {
    }
}
