/*
 * Queues coroutine enumerators in one static list shared by every caller, and Add accepts
 * duplicates.
 */
using System.Collections;
using System.Collections.Generic;

// 待执行的协程任务，由宿主每帧推进
public static class TaskList
{
    static List<IEnumerator> s_Tasks = new List<IEnumerator>();

    public static void Add(IEnumerator task)
    {
        s_Tasks.Add(task);
    }
}
