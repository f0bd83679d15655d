/*
 * One-shot schedule for a fixed moment: NeedUpdate is true once that date has passed, until an
 * update time at or after the date is recorded.
 */
namespace Solrivex.Features.Contests.Services
{
    using System;

    public class DateSchedule : ScheduleBase
    {
        private readonly DateTime _scheduleDate;

        public DateSchedule(DateTime scheduleDate)
        {
            _scheduleDate = scheduleDate;
        }

        public override bool NeedUpdate()
        {
            return _scheduleDate <= DateTime.Now && UpdateTime < _scheduleDate;
        }
    }
}
