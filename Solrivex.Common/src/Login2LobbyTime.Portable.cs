/*
 * Lobby analytics event "login2LobbyTime" measuring the gap between two millisecond timestamps.
 * The constructor computes the interval and a readable trace of both ends. FillEventModel sends
 * the interval as EventValue, the login and launch trigger descriptions as the initiator fields,
 * and the trace as AdditionalParams.
 */
namespace Solrivex.Common
{
    using Solrivex.Common.Analytics.ClientEventsTracking;
    using Solrivex.Shared.Utils;

    public class Login2LobbyTimeEvent : BaseClientEvent
    {
        private readonly long _timeInteravInMs;
        private readonly string _additionals;
        private readonly LoginTrigger _triger;
        private readonly LaunchTrigger _launchTrigger;

        public Login2LobbyTimeEvent(long startTime, long endTime, LoginTrigger triger, LaunchTrigger launchTrigger)
            : base("lobby", "login2LobbyTime")
        {
            // For startTime 1200 and endTime 4700 the interval is 3500; a smaller endTime gives a
            // negative value, which is sent as is.
            _timeInteravInMs = endTime - startTime;
            _additionals = string.Format("start at {0} ms -> end at {1} ms", startTime, endTime);
            _triger = triger;
            _launchTrigger = launchTrigger;
        }

        public override void FillEventModel(ref ClientEventModel model)
        {
            base.FillEventModel(ref model);

            model.EventValue = _timeInteravInMs.ToString();
            model.EventInitiator = _triger.GetDescription();
            model.EventInitiatorId = _launchTrigger.GetDescription();
            model.AdditionalParams = _additionals;
        }
    }
}
