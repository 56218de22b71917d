/*
 * Runs a coroutine that checks a condition once per second. When the condition holds, it calls the
 * error handler if one is given, waits one frame, then calls the result callback.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public delegate bool ConditionMethod();
public delegate void ErrorHandler();

public class CoroutineMng : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
    }

    public void DoUntilConditionDone(ConditionMethod cond, ResultMethod res, ErrorHandler error)
    {
        StartCoroutine((_DoUntilConditionDone(cond, res, error)));
    }

    IEnumerator _DoUntilConditionDone(ConditionMethod cond, ResultMethod res, ErrorHandler error)
    {
        // The condition is checked before the first wait, so one that already holds proceeds with
        // no delay.
        while (!(bool)cond.DynamicInvoke())
        {
            yield return new WaitForSeconds(1.0f);
        }
        if (error != null)
        {
            error.DynamicInvoke();
            yield return true;
        }
        res.DynamicInvoke();
    }
}
