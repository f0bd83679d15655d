/*
 * A "rate"/"rateUsAction" event. The value and initiator are enum descriptions, and the trigger
 * string goes to EventInitiatorId as given. The message from the chainable WithErrorMessage goes
 * to AdditionalParams; it is null when never set, and a later call replaces an earlier one.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Analytics.ClientEventsTracking
{
    public class RateUsEvent : BaseClientEvent
    {
        private readonly RateUsValue _value;
        private readonly RateUsInitiator _initiator;
        private readonly string _trigger;
        private string _msg;

        public RateUsEvent(RateUsValue value, RateUsInitiator initiator, string trigger)
            : base("rate", "rateUsAction")
        {
            _value = value;
            _initiator = initiator;
            _trigger = trigger;
        }

        public RateUsEvent WithErrorMessage(string msg)
        {
            _msg = msg;
            return this;
        }

        public override void FillEventModel(ref ClientEventModel model)
        {
            base.FillEventModel(ref model);
            model.EventValue = _value.GetDescription();
            model.EventInitiator = _initiator.GetDescription();
            model.EventInitiatorId = _trigger;
            model.AdditionalParams = _msg;
        }
    }
}
