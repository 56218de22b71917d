/*
 * The coroutine must be stepped twice: the first step yields null, and the second calls onDone
 * unless it is null.
 */
using System.Collections;

public static class NetCoroutine
{
    // 等一帧后以 call 为参数回调 onDone
    public static IEnumerator NetCorotineTask(SimpleCall call, SimpleCall onDone)
    {
        yield return null;
        if (onDone != null)
        {
            onDone(call);
        }
    }
}
