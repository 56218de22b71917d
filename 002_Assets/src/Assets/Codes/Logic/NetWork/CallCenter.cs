public class CallCenter
{
    public enum ResultType
    {
        SUCCEED,
        TIMEOUT,
        TASKFAILED,
    }

    private static CallCenter sInstance;
    public static CallCenter Instance
    {
        get
        {
            if (sInstance == null)
                sInstance = new CallCenter();
            return sInstance;
        }
    }
}
