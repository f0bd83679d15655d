/*
 * Analytics event for an action taken on a continuous-purchase card. It fills the shared event
 * model with the card config id, the action's description and optional failure details.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.ContinuesPurchase.ClientEvents
{
    public class ContinuesPurchaseActionClientEvent : BaseClientEvent
    {
        private readonly string _cardConfigId;
        private readonly ContinuesPurchaseCardActions _action;
        private readonly string _failureDetails;

        public ContinuesPurchaseActionClientEvent(string cardConfigId, ContinuesPurchaseCardActions action)
            : base("ContinuesPurchase", "ContinuesPurchaseAction")
        {
            _cardConfigId = cardConfigId;
            _action = action;
        }

        public ContinuesPurchaseActionClientEvent(string cardConfigId, ContinuesPurchaseCardActions action, string failureDetails)
            : this(cardConfigId, action)
        {
            _failureDetails = failureDetails;
        }

        public override void FillEventModel(ref ClientEventModel model)
        {
            base.FillEventModel(ref model);

            model.FeatureId = _cardConfigId;
            // Read when the model is filled, not at construction, so it reflects whichever
            // initiator scope is active at that moment.
            model.EventInitiator = ContinuesPurchaseEvents.Initiator.GetDescription();
            model.EventValue = _action.GetDescription();
            // Null when the two-argument constructor was used.
            model.AdditionalParams = _failureDetails;
        }
    }
}
