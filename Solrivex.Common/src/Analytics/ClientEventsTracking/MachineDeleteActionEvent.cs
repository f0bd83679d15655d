/*
 * A "machineDeleteAction" machine event. The action enum's description becomes the value, and an
 * optional error text set by the chainable WithErrorMessage becomes AdditionalParams; without that
 * call, AdditionalParams is set to null.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Analytics.ClientEventsTracking
{
    public class MachineDeleteActionEvent : BaseMachineEvent
    {
        private readonly MachineDeleteActionValue _value;
        private string _errorMsg;

        public MachineDeleteActionEvent(MachineDeleteActionValue value, string machineId, string machineName)
            : base("machineDeleteAction", machineId, machineName)
        {
            _value = value;
        }

        public MachineDeleteActionEvent WithErrorMessage(string msg)
        {
            // A second call replaces the first message.
            _errorMsg = msg;
            return this;
        }

        public override void FillEventModel(ref ClientEventModel model)
        {
            base.FillEventModel(ref model);

            model.EventValue = _value.GetDescription();
            model.AdditionalParams = _errorMsg;
        }
    }
}
