/*
 * Prepurchase popup for a turbo win. The view is a plain subclass of its generated base. The
 * controller shows the projected win and completes the operation with true for boost or false for
 * close. The back key also completes with false, so the caller gets a yes or no answer on every
 * path.
 */
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Controllers;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Features.Jackpot;
using Pulse.Scene;

namespace Solrivex.Machines.TurboWins
{
    public class PrepurchaseTurboWinPopup  : PrepurchaseTurboWinViewBase
    {
        public PrepurchaseTurboWinPopup(Node root) : base(root)
        {
        }
    }

    public class PrepurchaseTurboWinPopupController : OperationControllerBase<ShowPrepurchaseTurboWinPopupOperation, PrepurchaseTurboWinPopup>
    {
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly TurboWinHolder _turboWinHolder;

        public PrepurchaseTurboWinPopupController(PrepurchaseTurboWinPopup view, ShowPrepurchaseTurboWinPopupOperation operation, IFlowCoordinator flowCoordinator, TurboWinHolder turboWinHolder) : base(view, operation)
        {
            _flowCoordinator = flowCoordinator;
            _turboWinHolder = turboWinHolder;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            SetupActionEventHandler(act => View.CloseBtnClicked += act, act => View.CloseBtnClicked -= act, OnCloseBtnClicked);
            SetupActionEventHandler(act => View.BoostBtnClicked += act, act => View.BoostBtnClicked -= act, OnBoostBtnClicked);

            // A missing multiplier falls back to zero.
            var turboWinMultiplier = _turboWinHolder.TurboWinInfo.Value.Multiplier.GetValueOrDefault();
            // Grosses the lost sum up by m/(m-1): a lost sum of 100 with multiplier 3 gives
            // 100*3/2 = 150. A multiplier of 1 makes the divisor zero.
            var totalWin = _turboWinHolder.TurboWinInfo.Value.SumOfLostTurboWins.GetValueOrDefault() * turboWinMultiplier / (turboWinMultiplier - 1);
            View.Win_coins.Text = NumberFormatter.Format(totalWin, 2);
        }

        private void OnBoostBtnClicked()
        {
            // true tells the caller the boost was chosen.
            Operation.Complete(true);
        }

        private void OnCloseBtnClicked()
        {
            // false reports that the popup was closed without boosting.
            Operation.Complete(false);
        }
    }

    public class ShowPrepurchaseTurboWinPopupOperation : PopupOperation<PrepurchaseTurboWinPopupController, PrepurchaseTurboWinPopup, bool>
    {
        public ShowPrepurchaseTurboWinPopupOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
        }

        public override bool HandleBackKey()
        {
            // Completing with false makes the back key answer the same as the close button, and
            // the guard stops a second completion.
            if (!IsCompleted)
            {
                Complete(false);
            }

            return true;
        }
    }
}
