namespace BaseUtilV2
{
    public abstract class ActivityCategory
    {
        protected virtual void OnNoticeActivity(int activity, ActivityCategory.ActData storage, ActivityCategory.FreshData fresh)
        {
        }

        public class ActData
        {
        }

        public class FreshData
        {
        }
    }
}
