/*
 * Declares a schedule that reports whether an update is needed and sets or resets its update time.
 */
using System;

namespace Solrivex.Features.Contests.Services
{
    public interface IUpdateSchedule
    {
        bool NeedUpdate();
        void SetUpdateTime(DateTime updateTime);
        void ResetUpdateTime();
    }
}
