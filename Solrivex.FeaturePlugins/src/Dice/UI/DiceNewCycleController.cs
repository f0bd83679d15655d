/*
 * Shows a floating "new cycle" text that closes itself. The controller reports Displayed after the
 * base async initialize, then on start waits for the show state transition. After that it starts a
 * background task that completes the operation once GameTimer.Wait(500) returns. The back key
 * completes the operation directly if it is not already completed, and Closed is reported after
 * the base stop.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Dice.BaseViews;
using Solrivex.FeaturePlugins.Dice.ClientEvents;
using MetroLog;
using Pulse;
using TaskEx = Solrivex.Common.Util.TaskEx;

namespace Solrivex.FeaturePlugins.Dice.UI
{
    public class DiceNewCycleOperation :
        PopupOperation<DiceNewCycleController, DicePopupsfloatingTextNewCycleViewBase, VoidType>
    {
        public DiceNewCycleOperation(IOperationContext context, IControllerFactory controllerFactory) :
            base(context, controllerFactory)
        { }

        protected override bool ManualAnimation => true;
        protected override bool ManualFogging => true;

        public override bool HandleBackKey()
        {
            if (!IsCompleted)
            {
                Complete(VoidType.Value);
            }

            return true;
        }
    }

    public class DiceNewCycleController :
        OperationControllerBase<DiceNewCycleOperation, DicePopupsfloatingTextNewCycleViewBase>
    {
        /// <summary>
        /// The logger name is shared under "DicePopupController"; it is handed to FireAndForget
        /// together with the auto-complete task.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("DicePopupController");

        private readonly IDiceClientEvents _featureClientEvents;

        public DiceNewCycleController(
            DicePopupsfloatingTextNewCycleViewBase view,
            DiceNewCycleOperation operation,
            IDiceClientEvents featureClientEvents
        )
            : base(view, operation)
        {
            _featureClientEvents = featureClientEvents;
        }

        protected override async Task OnInitializeAsync()
        {
            await base.OnInitializeAsync();

            _featureClientEvents.PopupEvent(DicePopupName.NewCycle, DicePopupEventValue.Displayed);
        }

        protected override async Task OnStartAsync()
        {
            await base.OnStartAsync();

            // The background task is started only after the show transition finishes, so the wait
            // counts from a fully shown popup.
            await View.Modes.SendEventAndWait(View.PopupShowState, marshal: false);

            // Not awaited, so OnStartAsync returns right after the show and the operation is
            // completed later by AutoComplete.
            TaskEx.FireAndForget(AutoComplete(), Log);
        }

        /// <summary>
        /// Waits 500 on GameTimer, then completes the operation; this happens even if no input is
        /// given.
        /// </summary>
        private async Task AutoComplete()
        {
            await GameTimer.Wait(500);
            Operation.Complete(VoidType.Value);
        }

        protected override void OnStop()
        {
            base.OnStop();

            _featureClientEvents.PopupEvent(DicePopupName.NewCycle, DicePopupEventValue.Closed);
        }
    }
}
