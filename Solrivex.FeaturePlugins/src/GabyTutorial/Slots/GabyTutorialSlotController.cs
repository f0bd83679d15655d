/*
 * Controller for the in-slot tutorial popup. On start it sends a "step displayed" client event
 * carrying the step's description, runs the base start logic, and then has the view play its show
 * state. On stop it runs the base stop logic first and then plays the hide state. The view calls
 * only queue state-machine events.
 */
using Solrivex.Common.Controllers;
using MetroLog;
using Solrivex.FeaturePlugins.GabyTutorial.ClientEvents;
using Pulse;
using Solrivex.Common.Util;
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.GabyTutorial.Slots
{
    public class GabyTutorialSlotController : OperationControllerBase<GabyTutorialSlotOperation, GabyTutorialSlotViewBase>
    {
        private readonly IGabyTutorialClientEvents _gabyTutorialClientEvents;

        public GabyTutorialSlotController(
            GabyTutorialSlotViewBase view,
            GabyTutorialSlotOperation operation,
            IGabyTutorialClientEvents gabyTutorialClientEvents
        ) : base(view, operation)
        {
            _gabyTutorialClientEvents = gabyTutorialClientEvents;
        }

        protected override void OnStart()
        {
            _gabyTutorialClientEvents.SlotTutorial(GabyTutorialSlotEventValue.StepDisplayed, Operation.Step.GetDescription());
            base.OnStart();
            View.TutorialShow();
        }

        protected override void OnStop()
        {
            base.OnStop();
            View.TutorialHide();
        }
    }
}
