/*
 * Analytics event for the extra-bet info popup. It passes "extra_bet" and "info_popup" to
 * BaseClientEvent and records the machine id as initiator and a value such as "displayed" or
 * "closed".
 */
using Solrivex.Common.Analytics.ClientEventsTracking;

namespace Solrivex.Machines
{
    public class ExtraBetInfoPopupEvent : BaseClientEvent
    {
        private readonly string _machineId;
        private readonly string _eventValue;
        
        public ExtraBetInfoPopupEvent(string machineId, string eventValue) : base("extra_bet", "info_popup")
        {
            _machineId = machineId;
            _eventValue = eventValue;
        }

        /// <summary>
        /// Sets the event value and initiator, then hands the model to base.FillEventModel.
        /// </summary>
        public override void FillEventModel(ref ClientEventModel model)
        {
            model.EventValue = _eventValue;
            model.EventInitiator = _machineId;
            base.FillEventModel(ref model);
        }
    }
}
