/*
 * Shared base for personal-offer events. It passes "personal_offer" and the event name to
 * BaseClientEvent, and copies the trigger type, offer id and payment option type out of the
 * PersonalOffer at construction, so later reassignments on the offer do not reach the event.
 * FillEventModel maps these to EventInitiatorId, FeatureId and Subfeature, the initiator's
 * description to EventInitiator, and Additional to AdditionalParams.
 */
namespace Solrivex.Common.Analytics.ClientEventsTracking
{
    using Solrivex.Network.Api.Payment.Dto;
    using Solrivex.Shared.Utils;

    public class POBaseEvent : BaseClientEvent
    {
        private readonly POInitiator _initiator;
        private readonly string _trigger;
        private readonly int _poId;
        private readonly string _paymentOption;

        /// <summary>
        /// Free text set by subclasses through their With methods. It stays null unless one of them
        /// runs, and it is only read in FillEventModel, so it must be set before tracking.
        /// </summary>
        protected string Additional;

        public POBaseEvent(string eventName, POInitiator initiator, PersonalOffer offer)
            : base("personal_offer", eventName)
        {
            _initiator = initiator;
            _trigger = offer.TriggerType;
            _poId = offer.Id;
            _paymentOption = offer.PaymentOption.Type;
        }

        public override void FillEventModel(ref ClientEventModel model)
        {
            base.FillEventModel(ref model);

            model.EventInitiator = _initiator.GetDescription();
            model.EventInitiatorId = _trigger;
            model.FeatureId = _poId.ToString();
            model.Subfeature = _paymentOption;
            model.AdditionalParams = Additional;
        }
    }
}
