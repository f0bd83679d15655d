/*
 * Reports an analytics client event in the "kingOfSlots" category with the "showKing" action.
 * After the base fields are filled, the event value is set to the given value's description and
 * the machine id is placed in the additional parameters.
 */
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Shared.Utils;

namespace Solrivex.Machines.KingOfSlot.ClientEvents
{
    public class ShowKingEvent : BaseClientEvent
    {
        private readonly ShowKingValue _value;
        private readonly string _machineId;
        public ShowKingEvent(ShowKingValue value, string machineId)
            : base("kingOfSlots", "showKing")
        {
            _value = value;
            _machineId = machineId;
        }
        public override void FillEventModel(ref ClientEventModel model)
        {
            base.FillEventModel(ref model);
            model.EventValue = _value.GetDescription();
            model.AdditionalParams = _machineId;
        }
    }
}
