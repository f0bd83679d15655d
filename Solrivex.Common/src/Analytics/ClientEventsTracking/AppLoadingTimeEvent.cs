/*
 * Builds a "login"/"applicationLoadingTime" analytics event from two timestamps. The constructor
 * works out the elapsed time and a readable summary once. FillEventModel fills the base fields,
 * then copies those two values and the description strings of both trigger enums into the model.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Analytics.ClientEventsTracking
{
    public class AppLoadingTimeEvent : BaseClientEvent
    {
        private readonly long _timeMillisec;
        private readonly LoginTrigger _triger;
        private readonly LaunchTrigger _launchTrigger;
        private readonly string _additionals;

        public AppLoadingTimeEvent(long startTime, long endTime, LoginTrigger triger, LaunchTrigger launchTrigger)
            : base("login", "applicationLoadingTime")
        {
            // Only the difference is sent as the value, so startTime 1000 and endTime 3500 give
            // 2500.
            _timeMillisec = endTime - startTime;
            _additionals = $"start at {startTime} ms -> end at {endTime} ms";
            _triger = triger;
            _launchTrigger = launchTrigger;
        }

        public override void FillEventModel(ref ClientEventModel model)
        {
            base.FillEventModel(ref model);

            model.EventValue = _timeMillisec.ToString();
            model.EventInitiator = _triger.GetDescription();
            model.EventInitiatorId = _launchTrigger.GetDescription();
            model.AdditionalParams = _additionals;
        }
    }
}
