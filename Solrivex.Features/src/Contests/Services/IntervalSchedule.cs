/*
 * Repeating schedule that is due once the interval has passed since the recorded update time.
 * Update times within a day of DateTime.MaxValue mean stopped, and future update times mean due at
 * once.
 */
namespace Solrivex.Features.Contests.Services
{
    using System;

    public class IntervalSchedule : ScheduleBase
    {
        private readonly TimeSpan _interval;

        public IntervalSchedule(TimeSpan interval)
        {
            _interval = interval;
        }

        public override bool NeedUpdate()
        {
            if (UpdateTime >= DateTime.MaxValue.AddDays(-1)) // schedule stopped
                return false;
            if (UpdateTime > DateTime.Now) // force request
                return true;
            return UpdateTime + _interval <= DateTime.Now;
        }
    }
}
