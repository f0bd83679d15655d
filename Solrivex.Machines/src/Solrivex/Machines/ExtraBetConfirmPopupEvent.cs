/*
 * Analytics event for the extra-bet confirmation popup. It passes "extra_bet" and "confirm_popup"
 * to BaseClientEvent and adds the machine id, the extra-bet value and an event value such as
 * "displayed", "confirmed" or "declined", as MaxBetExceededController sends them.
 */
using Solrivex.Common.Analytics.ClientEventsTracking;

namespace Solrivex.Machines
{
    public class ExtraBetConfirmPopupEvent : BaseClientEvent
    {
        private readonly string _machineId;
        private readonly string _eventValue;
        private readonly string _extraBetValue;
        
        public ExtraBetConfirmPopupEvent(string machineId, string extraBetValue, string eventValue) : base("extra_bet", "confirm_popup")
        {
            _machineId = machineId;
            _eventValue = eventValue;
            _extraBetValue = extraBetValue;
        }

        /// <summary>
        /// Writes the three fields first and runs base.FillEventModel after them on the same model.
        /// </summary>
        public override void FillEventModel(ref ClientEventModel model)
        {
            model.EventValue = _eventValue;
            model.EventInitiator = _machineId;
            model.AdditionalParams = _extraBetValue;
            base.FillEventModel(ref model);
        }
    }
}
