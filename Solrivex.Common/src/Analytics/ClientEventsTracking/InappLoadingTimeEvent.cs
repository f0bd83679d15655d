/*
 * Same shape as the displaying-time event but named "inappLoadingTime". The caller's millisecond
 * duration becomes the value, and Self returns this so WithPaymentPageId chains keep this type.
 */
namespace Solrivex.Common.Analytics.ClientEventsTracking
{
    public class InappLoadingTimeEvent : BaseInappEvent<InappLoadingTimeEvent>
    {
        private readonly long _timeMillisec;

        public InappLoadingTimeEvent(long timeMillisec, int? inappId, string pictureUrl)
            : base("inappLoadingTime", inappId, pictureUrl)
        {
            _timeMillisec = timeMillisec;
        }

        protected override InappLoadingTimeEvent Self
        {
            get { return this; }
        }

        public override void FillEventModel(ref ClientEventModel model)
        {
            base.FillEventModel(ref model);

            model.EventValue = _timeMillisec.ToString();
        }
    }
}
