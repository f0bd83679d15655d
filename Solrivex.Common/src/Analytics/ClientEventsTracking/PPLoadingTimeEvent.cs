/*
 * A "ppLoadingTime" payment page event. The caller's duration in milliseconds becomes the value,
 * and the picture URL is passed to the base as the starting additional text for AdditionalParams.
 */
namespace Solrivex.Common.Analytics.ClientEventsTracking
{
    public class PPLoadingTimeEvent : PPBaseEvent<PPLoadingTimeEvent>
    {
        private readonly long _timeMilisec;

        public PPLoadingTimeEvent(long timeMilisec, string initiator, int ppId, string ppOptionType, string pictureUrl)
            : base("ppLoadingTime", initiator, ppId, ppOptionType, pictureUrl)
        {
            _timeMilisec = timeMilisec;
        }


        protected override PPLoadingTimeEvent Self
        {
            get { return this; }
        }

        public override void FillEventModel(ref ClientEventModel model)
        {
            base.FillEventModel(ref model);

            model.EventValue = _timeMilisec.ToString();
        }
    }
}
