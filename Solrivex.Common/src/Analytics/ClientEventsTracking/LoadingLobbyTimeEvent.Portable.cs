/*
 * Client analytics event reporting how long the lobby took to load. The constructor stores the
 * duration and two trigger enums; FillEventModel runs the base fill first and then overwrites
 * three fields with these values.
 */
namespace Solrivex.Common.Analytics.ClientEventsTracking
{
    using Solrivex.Shared.Utils;

    public class LoadingLobbyTimeEvent : BaseClientEvent
    {
        private readonly long _timeMillisec;
        private readonly LoginTrigger _triger;
        private readonly LaunchTrigger _launchTrigger;

        public LoadingLobbyTimeEvent(long timeMillisec, LoginTrigger triger, LaunchTrigger launchTrigger)
            : base("lobby", "loadingLobbyTime")
        {
            _timeMillisec = timeMillisec;
            _triger = triger;
            _launchTrigger = launchTrigger;
        }

        public override void FillEventModel(ref ClientEventModel model)
        {
            base.FillEventModel(ref model);

            // The duration goes out as a plain integer string, so 1850 becomes "1850". The login
            // trigger's description fills EventInitiator and the launch trigger's fills
            // EventInitiatorId.
            model.EventValue = _timeMillisec.ToString();
            model.EventInitiator = _triger.GetDescription();
            model.EventInitiatorId = _launchTrigger.GetDescription();
        }
    }
}
