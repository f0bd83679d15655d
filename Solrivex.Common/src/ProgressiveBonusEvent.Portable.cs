/*
 * Analytics event "progressiveBonus" sent with "pushNotification". The message becomes EventValue,
 * FeatureId is always "default", and the interval in seconds is sent as a plain number string in
 * AdditionalParams.
 */
namespace Solrivex.Common
{
    using Solrivex.Common.Analytics.ClientEventsTracking;

    public class ProgressiveBonusEvent : BaseClientEvent
    {
        private readonly string _message;
        private readonly long _timeInterval;

        public ProgressiveBonusEvent(string message, long timeInteravInSec)
            : base("pushNotification", "progressiveBonus")
        {
            _message = message;
            _timeInterval = timeInteravInSec;
        }

        public override void FillEventModel(ref ClientEventModel model)
        {
            base.FillEventModel(ref model);

            model.EventValue = _message;
            model.FeatureId = "default";
            model.AdditionalParams = _timeInterval.ToString();
        }
    }
}
