/*
 * Shows the puzzle-ended popup. The operation owns the popup's lifetime, and the controller logs a
 * displayed event on init. The close button and the back key both go through OnCloseClicked, which
 * logs a closed event and completes the operation with no result.
 */
using Solrivex.FeaturePlugins.PuzzleHl.BaseViews;
using Solrivex.FeaturePlugins.PuzzleHl.ClientEvents;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Puzzle.Dto;

namespace Solrivex.FeaturePlugins.PuzzleHl.UI
{
    public class PuzzleHlEndedPopupOperation : PopupOperation<PuzzleHlEndedPopupController, PuzzleHlEndedPopupView, VoidType>
    {
        public PuzzleHlEndedPopupOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
        }

        public override bool HandleBackKey()
        {
            // The back key goes through the same close path, and returning true marks the key as
            // handled.
            Controller.OnCloseClicked();
            return true;
        }
    }

    public class PuzzleHlEndedPopupController : OperationControllerBase<PuzzleHlEndedPopupOperation, PuzzleHlEndedPopupView>
    {
        private readonly IPuzzleHlClientEvents _clientEvents;

        public PuzzleHlEndedPopupController(
            PuzzleHlEndedPopupView view,
            PuzzleHlEndedPopupOperation operation,
            IPuzzleHlClientEvents clientEvents) : base(view, operation)
        {
            _clientEvents = clientEvents;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            _clientEvents.EventEndedPopup(PuzzleHLEndedPopupEventValue.Displayed);

            SetupActionEventHandler(action => View.closeBtnClicked += action, action => View.closeBtnClicked -= action, OnCloseClicked);

            View.Modes_show();
        }
        
        public void OnCloseClicked()
        {
            // The IsCompleted check turns a second close, such as a tap racing the back key, into
            // a no-op, so the closed event is logged once per completion.
            if (!Operation.IsCompleted)
            {
                _clientEvents.EventEndedPopup(PuzzleHLEndedPopupEventValue.Closed);
                Operation.Complete(VoidType.Value);
            }
        }
    }

    public class PuzzleHlEndedPopupView : PuzzleHlPopupsPopupEndViewBase
    {
        public PuzzleHlEndedPopupView(Pulse.Scene.Node root)
            : base(root)
        {
        }
    }
}
