/*
 * A "machineOpenFailed" machine event with no value of its own. Only the machine id from the base
 * and the message set by WithErrorMessage, null if never set, are added to the model.
 */
namespace Solrivex.Common.Analytics.ClientEventsTracking
{
    public class MachineOpenFailedEvent : BaseMachineEvent
    {
        private string _errorMsg;

        public MachineOpenFailedEvent(string machineId, string machineName)
            : base("machineOpenFailed", machineId, machineName)
        {
        }

        public MachineOpenFailedEvent WithErrorMessage(string msg)
        {
            _errorMsg = msg;
            return this;
        }

        public override void FillEventModel(ref ClientEventModel model)
        {
            base.FillEventModel(ref model);
            model.AdditionalParams = _errorMsg;
        }
    }
}
