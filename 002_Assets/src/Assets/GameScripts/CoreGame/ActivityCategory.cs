/*
 * Counts events per activity id. NoticeActivity finds or creates the record for that activity and
 * passes it to the overridable OnNoticeActivity, and GetCount reads the count back.
 */
using System.Collections.Generic;

namespace BaseUtilV2
{
    public abstract class ActivityCategory
    {
        // 各活动的累计数据
        protected Dictionary<int, ActData> m_Storage = new Dictionary<int, ActData>();

        protected virtual void OnNoticeActivity(int activity, ActivityCategory.ActData storage, ActivityCategory.FreshData fresh)
        {
            // An override that skips base leaves Count unchanged.
            storage.Count++;
        }

        // 发生一次活动: 交给 OnNoticeActivity, 带上它的累计数据
        protected void NoticeActivity(int activity, int data1, int data2)
        {
            ActData storage;
            if (!m_Storage.TryGetValue(activity, out storage))
            {
                storage = new ActData();
                m_Storage[activity] = storage;
            }
            FreshData fresh = new FreshData();
            fresh.Data1 = data1;
            OnNoticeActivity(activity, storage, fresh);
        }

        public int GetCount(int activity)
        {
            ActData storage;
            // Unseen ids give 0; two default notices of activity 5 make GetCount(5) return 2.
            return m_Storage.TryGetValue(activity, out storage) ? storage.Count : 0;
        }

        public class ActData
        {
            public int Count;
        }

        public class FreshData
        {
            public int Data1;
        }
    }
}
