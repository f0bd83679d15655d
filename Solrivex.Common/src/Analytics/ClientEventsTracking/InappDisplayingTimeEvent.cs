/*
 * An "inappDisplayingTime" event in the in-app family. The caller's measured duration in
 * milliseconds is written in decimal as the value, after the in-app id, payment page id and
 * picture URL fields, so 1500 gives "1500".
 */
namespace Solrivex.Common.Analytics.ClientEventsTracking
{
    public class InappDisplayingTimeEvent : BaseInappEvent<InappDisplayingTimeEvent>
    {
        private readonly long _timeMillisec;

        public InappDisplayingTimeEvent(long timeMillisec, int? inappId, string pictureUrl)
            : base("inappDisplayingTime", inappId, pictureUrl)
        {
            _timeMillisec = timeMillisec;
        }

        protected override InappDisplayingTimeEvent Self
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
