using System;

namespace BaseUtil
{
    public class time_t
    {
        public DateTime dTime;
        private static long sTicksPerSecond = new TimeSpan(0, 0, 1).Ticks;
        public time_t()
        { }
        public time_t(long time)
        { }
        public time_t(DateTime dtime)
        { }
        private static long sTicksFromStandard = 0;
    }
}
