/*
 * Client event built with contest and machineSwipe as its base identifiers. After the base fields
 * are filled, its model always carries the event value 1.
 */
namespace Solrivex.Common.Analytics.ClientEventsTracking
{
    public class ContestMachineSwipeEvent : BaseClientEvent
    {
        public ContestMachineSwipeEvent() : base("contest", "machineSwipe")
        {

        }

        public override void FillEventModel(ref ClientEventModel model)
        {
            base.FillEventModel(ref model);
            model.EventValue = "1";
        }

       
    }
}
