/*
 * A "machineDownloadAction" machine event with the same shape as the delete action. It writes the
 * action enum's description as the value, the machine id as FeatureId from the base, and the
 * WithErrorMessage text as AdditionalParams, which is null if that method was never called.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Analytics.ClientEventsTracking
{
    public class MachineDownloadActionEvent : BaseMachineEvent
    {
        private readonly MachineDownloadActionValue _value;
        private string _errorMsg;

        public MachineDownloadActionEvent(MachineDownloadActionValue value, string machineId, string machineName)
            : base("machineDownloadAction", machineId, machineName)
        {
            _value = value;
        }

        public MachineDownloadActionEvent WithErrorMessage(string msg)
        {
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
