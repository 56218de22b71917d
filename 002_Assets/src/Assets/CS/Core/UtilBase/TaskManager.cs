// 任务分派: 条件满足前, 在需要时发出请求
public class TaskManager
{
    private static TaskManager sInstance;
    public static TaskManager Instance
    {
        get
        {
            if (sInstance == null)
                sInstance = new TaskManager();
            return sInstance;
        }
    }

    // ready: 数据已就绪; request: 发请求; needRequest: 是否需要请求
    public void DispatchTask(ConditionMethod ready, ResultMethod request, ConditionMethod needRequest)
    {
        // ready is checked first and only once; true skips everything.
        if (ready())
            return;
        // A null needRequest counts as yes; request runs synchronously.
        if (needRequest == null || needRequest())
            request();
    }
}
