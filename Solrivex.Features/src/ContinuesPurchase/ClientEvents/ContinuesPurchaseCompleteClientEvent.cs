/*
 * Analytics event reporting how completing a continuous purchase turned out. FillEventModel copies
 * the card config id, the outcome's description and any failure details onto the model after the
 * base has filled it.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.ContinuesPurchase.ClientEvents
{
    public class ContinuesPurchaseCompleteClientEvent : BaseClientEvent
    {
        private readonly string _cardConfigId;
        private readonly ContinuesPurchaseCompleteActions _action;
        private readonly string _failureDetails;

        public ContinuesPurchaseCompleteClientEvent(string cardConfigId, ContinuesPurchaseCompleteActions action)
            : base("ContinuesPurchase", "ContinuesPurchaseComplete")
        {
            _cardConfigId = cardConfigId;
            _action = action;
        }

        /// <summary>
        /// Chains to the two-argument constructor, then adds the failure details.
        /// </summary>
        public ContinuesPurchaseCompleteClientEvent(string cardConfigId, ContinuesPurchaseCompleteActions action, string failureDetails)
            : this(cardConfigId, action)
        {
            _failureDetails = failureDetails;
        }

        public override void FillEventModel(ref ClientEventModel model)
        {
            base.FillEventModel(ref model);

            model.FeatureId = _cardConfigId;
            // Taken from the static initiator at fill time, so an event filled after its scope
            // ends reports Unknown.
            model.EventInitiator = ContinuesPurchaseEvents.Initiator.GetDescription();
            model.EventValue = _action.GetDescription();
            model.AdditionalParams = _failureDetails;
        }
    }
}
