/*
 * Calls the supplied callback for each string-parameter event equal to reel_stop, and returns
 * false for every event.
 */
using System;
using Pulse.Events;

namespace Solrivex.Features.HourlyBonus.UI
{
    public class HourlyBonusSpinEventFilter : IEventFilter
    {
        private readonly Action _callbackAction;

        public HourlyBonusSpinEventFilter(Action callbackAction)
        {
            _callbackAction = callbackAction;
        }

        public bool FilterEvent(IEventListener listener, Event e)
        {
            if (e is ParamEvent<string> paramEvent)
            {
                if (paramEvent.Param.Equals("reel_stop"))
                    _callbackAction.Invoke();
            }

            return false;
        }
    }
}
