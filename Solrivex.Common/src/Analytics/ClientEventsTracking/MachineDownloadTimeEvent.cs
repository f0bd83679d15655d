/*
 * A "machineDownloadTime" machine event whose value is the caller's duration in milliseconds as a
 * decimal string. The machineTitle argument is passed through as the base machine name.
 */
namespace Solrivex.Common.Analytics.ClientEventsTracking
{
    public class MachineDownloadTimeEvent : BaseMachineEvent
    {
        private readonly long _timeMilisec;

        public MachineDownloadTimeEvent(long timeMilisec, string machineId, string machineTitle)
            : base("machineDownloadTime", machineId, machineTitle)
        {
            _timeMilisec = timeMilisec;
        }

        public override void FillEventModel(ref ClientEventModel model)
        {
            base.FillEventModel(ref model);

            model.EventValue = _timeMilisec.ToString();
        }
    }
}
