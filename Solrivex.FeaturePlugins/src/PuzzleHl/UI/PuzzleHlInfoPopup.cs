/*
 * Shows a puzzle info popup that has no result. The operation pairs the controller with its view.
 * On init, the controller logs a "displayed" event, hooks the close button and plays the show
 * mode. The close button and the back key both go through OnCloseClicked, which logs the "closed"
 * event and completes the operation with VoidType only the first time. Later calls do nothing.
 */
using Solrivex.FeaturePlugins.PuzzleHl.BaseViews;
using Solrivex.FeaturePlugins.PuzzleHl.ClientEvents;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Pulse;
using Pulse.Components;
using System.Threading.Tasks;

namespace Solrivex.FeaturePlugins.PuzzleHl.UI
{
    /// <summary>
    /// Info popup; completes with no result and handles its own animation and fogging.
    /// </summary>
    public class PuzzleHlInfoPopupOperation : PopupOperation<PuzzleHlInfoPopupController, PuzzleHlInfoPopupView, VoidType>
    {
        public PuzzleHlInfoPopupOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
        }

        public override bool HandleBackKey()
        {
            // The back key reuses the button's close path instead of closing the popup directly,
            // so the closed event is still sent and duplicate presses are still ignored.
            Controller.OnCloseClicked();
            // Returning true marks the back key as handled even when the popup has already
            // completed.
            return true;
        }

        protected override bool ManualAnimation => true;
        
        protected override bool ManualFogging => true;
    }

    public class PuzzleHlInfoPopupController : OperationControllerBase<PuzzleHlInfoPopupOperation, PuzzleHlInfoPopupView>
    {
        private readonly IPuzzleHlClientEvents _clientEvents;

        public PuzzleHlInfoPopupController(
            PuzzleHlInfoPopupView view,
            PuzzleHlInfoPopupOperation operation,
            IPuzzleHlClientEvents clientEvents) : base(view, operation)
        {
            _clientEvents = clientEvents;
        }

        /// <summary>
        /// Handlers and the show mode are set up before the base async initialization runs.
        /// </summary>
        protected override Task OnInitializeAsync()
        {
            _clientEvents.InfoPopup(PuzzleHLInfoPopupEventValue.Displayed);
            
            // Both the subscribe lambda and the unsubscribe lambda are passed, so the close
            // handler can be removed as well as added.
            SetupActionEventHandler(action => View.closeBtnClicked += action, action => View.closeBtnClicked -= action, OnCloseClicked);
            
            View.Modes_show();

            return base.OnInitializeAsync();
        }
        
        public void OnCloseClicked()
        {
            // Only the first close sends the closed event and completes the operation.
            if (!Operation.IsCompleted)
            {
                _clientEvents.InfoPopup(PuzzleHLInfoPopupEventValue.Closed);
                // Once completed, IsCompleted is true, so a repeated click or back key skips both
                // lines above.
                Operation.Complete(VoidType.Value);
            }
        }
    }

    public class PuzzleHlInfoPopupView : PuzzleHlPopupsInfoPopupViewBase
    {
        public PuzzleHlInfoPopupView(Pulse.Scene.Node root)
            : base(root)
        {
        }
    }
}
