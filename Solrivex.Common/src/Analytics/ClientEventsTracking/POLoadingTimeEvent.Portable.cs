/*
 * Personal-offer event "poLoadingTime" that writes the given millisecond count as a string into
 * EventValue, after the base chain has filled the offer fields.
 */
namespace Solrivex.Common.Analytics.ClientEventsTracking
{
    using Solrivex.Network.Api.Payment.Dto;

    public class POLoadingTimeEvent : POBaseEventWithParams
    {
        private readonly long _timeMilisec;

        public POLoadingTimeEvent(long timeMilisec, POInitiator initiator, PersonalOffer offer)
            : base("poLoadingTime", initiator, offer)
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
