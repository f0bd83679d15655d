/*
 * Controller for the next-cycle popup: on initialize it reports a displayed client event, routes
 * both the OK and close buttons to CloseClicked, and shows the view. CloseClicked reports a closed
 * event and completes the operation.
 */
namespace Solrivex.FeaturePlugins.PuzzleHl.UI
{
    using ClientEvents;
    using Solrivex.Common.Controllers;

    public class PuzzleHlNextCyclePopupController : OperationControllerBase<PuzzleHlNextCyclePopupOperation, PuzzleHlNextCyclePopupView>
    {
        private readonly IPuzzleHlClientEvents _clientEvents;

        public PuzzleHlNextCyclePopupController(PuzzleHlNextCyclePopupView view, PuzzleHlNextCyclePopupOperation operation, IPuzzleHlClientEvents clientEvents)
            : base(view, operation)
        {
            _clientEvents = clientEvents;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            _clientEvents.NewCyclePopup(PuzzleHLNewCyclePopupEventValue.Displayed);

            SetupActionEventHandler(
                act => View.okBtnClicked += act,
                act => View.okBtnClicked -= act,
                CloseClicked);

            SetupActionEventHandler(
                act => View.closeBtnClicked += act,
                act => View.closeBtnClicked -= act,
                CloseClicked);

            View.Modes_show();
        }

        /// <summary>
        /// Also called from the operation's back-key handler, so it can run after the operation has
        /// already completed; the IsCompleted check keeps the closed event from being reported
        /// twice.
        /// </summary>
        public void CloseClicked()
        {
            if (Operation.IsCompleted)
            {
                return;
            }

            _clientEvents.NewCyclePopup(PuzzleHLNewCyclePopupEventValue.Closed);

            Operation.Complete(Solrivex.Common.Util.VoidType.Value);
        }
    }
}
