/*
 * Popup operation for the info popup that yields no result. It turns on manual animation and
 * fogging; the controller plays the show and hide modes itself.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.ScratchCards.BaseViews;
using Pulse.Scene;
#pragma warning disable 4014

namespace Solrivex.FeaturePlugins.ScratchCards.UI
{
    public class ScratchCardsInfoOperation : PopupOperation<ScratchCardsInfoController, ScratchCardsInfoView,
        VoidType>
    {
        public ScratchCardsInfoOperation(IOperationContext context, IControllerFactory controllerFactory) : base(
            context, controllerFactory)
        {
        }

        protected override bool ManualAnimation => true;

        protected override bool ManualFogging => true;

        /// <summary>
        /// Sends the back key to the controller's close path and returns true to report the key as
        /// handled.
        /// </summary>
        public override bool HandleBackKey()
        {
            Controller.CloseClicked();
            return true;
        }
    }
}
