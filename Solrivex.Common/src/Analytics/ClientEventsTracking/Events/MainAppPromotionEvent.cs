/*
 * Records the outcome of the rate prompt as a client analytics event. The constructor fixes the
 * outcome, the initiator and the trigger id, and an error text can be chained on afterwards.
 * FillEventModel runs the base implementation and then copies these values into the shared model,
 * turning both enums into their lowercase Description strings.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Analytics.ClientEventsTracking.Events
{
    public class MainAppPromotionEvent : BaseClientEvent
    {
        private readonly MainAppPromotionValue _value;
        private readonly MainAppPromotionInitiator _initiator;
        private readonly string _trigger;

        private string _msg;

        public MainAppPromotionEvent(MainAppPromotionValue value, MainAppPromotionInitiator initiator, string trigger) : base("rate", "rateUsAction")
        {
            _value = value;
            _initiator = initiator;
            _trigger = trigger;
        }

        /// <summary>
        /// Returns the same instance so the message can be chained onto the constructor call; when
        /// it is never called, AdditionalParams is set to null.
        /// </summary>
        public MainAppPromotionEvent WithErrorMessage(string msg)
        {
            _msg = msg;
            return this;
        }

        public override void FillEventModel(ref ClientEventModel model)
        {
            // The base call comes first, and the four lines below only set the promotion-specific
            // fields on the same model.
            base.FillEventModel(ref model);
            
            model.EventValue = _value.GetDescription(); // processed/closed/later/fail
            model.EventInitiator = _initiator.GetDescription();// settings/trigger
            model.EventInitiatorId = _trigger;
            model.AdditionalParams = _msg;
        }
    }

    public enum MainAppPromotionValue
    {
        [Description("processed")] Processed,
        [Description("closed")] Closed,
        [Description("later")] Later,
        [Description("fail")] Fail,
    }

    public enum MainAppPromotionInitiator
    {
        [Description("settings")] Settings, // user opened the promotion via settings menu
        [Description("trigger")] Trigger, // event trigger invoke the promotion
    }
}
