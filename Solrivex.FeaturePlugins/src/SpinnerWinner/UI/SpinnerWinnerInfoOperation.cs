/*
 * Pops up the info controller and view with no result value. A back key acts like the close
 * button: it reports Closed, completes the operation, and returns true to mark the key as handled.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.SpinnerWinner.ClientEvents;

namespace Solrivex.FeaturePlugins.SpinnerWinner.UI
{
    public class SpinnerWinnerInfoOperation : PopupOperation<SpinnerWinnerInfoController, SpinnerWinnerInfoView, VoidType>
    {
        private readonly ISpinnerWinnerClientEvents _spinnerWinnerClientEvents;

        public SpinnerWinnerInfoOperation(IOperationContext context, IControllerFactory controllerFactory, ISpinnerWinnerClientEvents spinnerWinnerClientEvents) : base(context, controllerFactory)
        {
            _spinnerWinnerClientEvents = spinnerWinnerClientEvents;
        }

        public override bool HandleBackKey()
        {
            _spinnerWinnerClientEvents.InfoPopup(SpinnerWinnerPopupValue.Closed);
            Complete(VoidType.Value);
            return true;
        }
    }
}
