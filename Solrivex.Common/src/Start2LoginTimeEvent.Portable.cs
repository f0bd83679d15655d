/*
 * Lobby analytics event "start2LoginTime" that reports endTime minus startTime in milliseconds as
 * EventValue. Both timestamps are written into AdditionalParams as "start at X ms -> end at Y ms".
 */
namespace Solrivex.Common
{
    using Solrivex.Common.Analytics.ClientEventsTracking;

    public class Start2LoginTimeEvent : BaseClientEvent
    {
        private readonly long _timeInteravInMs;
        private readonly string _additionals;

        public Start2LoginTimeEvent(long startTime, long endTime)
            : base("lobby", "start2LoginTime")
        {
            _timeInteravInMs = endTime - startTime;
            _additionals = string.Format("start at {0} ms -> end at {1} ms", startTime, endTime);
        }

        public override void FillEventModel(ref ClientEventModel model)
        {
            base.FillEventModel(ref model);

            model.EventValue = _timeInteravInMs.ToString();
            model.AdditionalParams = _additionals;
        }
    }
}
