/*
 * Reports an analytics client event in the "kingOfSlots" category with the "showKingRule" action;
 * the event value is set to the given value's description after the base fields are filled.
 */
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Shared.Utils;

namespace Solrivex.Machines.KingOfSlot.ClientEvents
{
    public class ShowKingRuleEvent : BaseClientEvent
    {
        private readonly ShowKingRuleValue _value;
        public ShowKingRuleEvent(ShowKingRuleValue value)
            : base("kingOfSlots", "showKingRule")
        {
            _value = value;
        }
        public override void FillEventModel(ref ClientEventModel model)
        {
            base.FillEventModel(ref model);
            model.EventValue = _value.GetDescription();
        }
    }
}
