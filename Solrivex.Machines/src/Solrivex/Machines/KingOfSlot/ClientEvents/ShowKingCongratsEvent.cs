/*
 * Reports an analytics client event in the "kingOfSlots" category with the "showKingCongrats"
 * action; after the base fields are filled, the event value is set to the given value's
 * description text.
 */
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Shared.Utils;

namespace Solrivex.Machines.KingOfSlot.ClientEvents
{
    public class ShowKingCongratsEvent : BaseClientEvent
    {
        private readonly ShowKingCongratsValue _value;
        public ShowKingCongratsEvent(ShowKingCongratsValue value)
            : base("kingOfSlots", "showKingCongrats")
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
