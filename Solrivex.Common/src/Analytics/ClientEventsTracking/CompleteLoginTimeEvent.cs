/*
 * Reports a "login"/"timeToCompleteLogin" duration that the caller has already measured, unlike
 * the loading-time event, which subtracts two timestamps itself. FillEventModel writes the
 * milliseconds as the value, and the login and launch triggers through GetDescription as initiator
 * and initiator id.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Analytics.ClientEventsTracking
{
    public class CompleteLoginTimeEvent : BaseClientEvent
    {
        private readonly long _timeMillisec;
        private readonly LoginTrigger _triger;
        private readonly LaunchTrigger _launchTrigger;

        public CompleteLoginTimeEvent(long timeMillisec, LoginTrigger triger, LaunchTrigger launchTrigger)
            : base("login", "timeToCompleteLogin")
        {
            _timeMillisec = timeMillisec;
            _triger = triger;
            _launchTrigger = launchTrigger;
        }

        public override void FillEventModel(ref ClientEventModel model)
        {
            base.FillEventModel(ref model);

            model.EventValue = _timeMillisec.ToString();
            model.EventInitiator = _triger.GetDescription();
            model.EventInitiatorId = _launchTrigger.GetDescription();
        }
    }
}
