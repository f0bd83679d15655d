/*
 * Personal-offer event "timeToSeePO" that reports the given millisecond count as EventValue, on
 * top of the offer fields from the base chain.
 */
namespace Solrivex.Common.Analytics.ClientEventsTracking
{
    using Solrivex.Network.Api.Payment.Dto;

    public class POSeeTimeEvent : POBaseEventWithParams
    {
        private readonly long _timeMilisec;

        public POSeeTimeEvent(long timeMilisec, POInitiator initiator, PersonalOffer offer)
            : base("timeToSeePO", initiator, offer)
        {
            _timeMilisec = timeMilisec;
        }

        public override void FillEventModel(ref ClientEventModel model)
        {
            base.FillEventModel(ref model);

            model.EventValue = _timeMilisec.ToString();
        }
    }
}
