/*
 * Base for schedules. It stores the last update time, starting at DateTime.MinValue, which
 * subclasses compare in NeedUpdate. SetUpdateTime records a time and ResetUpdateTime restores
 * MinValue.
 */
namespace Solrivex.Features.Contests.Services
{
    using System;

    public abstract class ScheduleBase : IUpdateSchedule
    {
        public DateTime UpdateTime { get { return _updateTime; } }

        private DateTime _updateTime = DateTime.MinValue;

        public abstract bool NeedUpdate();

        public void SetUpdateTime(DateTime updateTime)
        {
            _updateTime = updateTime;
        }

        public void ResetUpdateTime()
        {
            _updateTime =  DateTime.MinValue;
        }
    }
}
