/*
 * A "machineOpenSuccessed" machine event whose value is the loading time passed in, in
 * milliseconds as a decimal string, next to the machine id as FeatureId.
 */
namespace Solrivex.Common.Analytics.ClientEventsTracking
{
    public class MachineOpenSuccessedEvent : BaseMachineEvent
    {
        private readonly long _timeMilisec;

        public MachineOpenSuccessedEvent(long loadingTime, string machineId, string machineName)
            : base("machineOpenSuccessed", machineId, machineName)
        {
            _timeMilisec = loadingTime;
        }

        public override void FillEventModel(ref ClientEventModel model)
        {
            base.FillEventModel(ref model);
            model.EventValue = _timeMilisec.ToString();
        }
    }
}
