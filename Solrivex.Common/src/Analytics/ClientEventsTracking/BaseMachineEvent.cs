/*
 * Base for "machines" events that carry a machine id and name. FillEventModel adds only the id, as
 * FeatureId, after the base fields, and derived events add their value and message on top.
 */
namespace Solrivex.Common.Analytics.ClientEventsTracking
{
    public class BaseMachineEvent : BaseClientEvent
    {
        private readonly string _machineId;
        private readonly string _machineName;

        public string MachineId
        {
            get { return _machineId; }
        }
        public string MachineName
        {
            get { return _machineName; }
        }

        public BaseMachineEvent(string eventName, string machineId, string machineName)
            : base("machines", eventName)
        {
            _machineName = machineName;
            _machineId = machineId;
        }

        public override void FillEventModel(ref ClientEventModel model)
        {
            base.FillEventModel(ref model);
            // The name is not written to the model; it can only be read through MachineName.
            model.FeatureId = _machineId;
        }
    }
}
