/*
 * Wraps a DateTime counted in whole seconds from the tick offset sTicksFromStandard. time_t(90),
 * for example, holds 90 × 10,000,000 ticks past that offset, and ToSeconds returns 90, dropping
 * any fractional second.
 */
using System;

namespace BaseUtil
{
    public class time_t
    {
        public DateTime dTime;
        private static long sTicksPerSecond = new TimeSpan(0, 0, 1).Ticks;
        public time_t()
        { dTime = new DateTime(sTicksFromStandard); }
        public time_t(long time)
        { dTime = new DateTime(sTicksFromStandard + time * sTicksPerSecond); }
        public time_t(DateTime dtime)
        { dTime = dtime; }
        public long ToSeconds()
        { return (dTime.Ticks - sTicksFromStandard) / sTicksPerSecond; }
        private static long sTicksFromStandard = 0;
    }
}
