/*
 * Popup operation for the new round popup. It carries the next round number and the main popup
 * view, and yields no result. The back key goes to the controller's CloseClicked and returns true
 * to mark the key as handled.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.FeaturePlugins.ScratchCards.UI
{
    public class ScratchCardsNewRoundOperation : PopupOperation<ScratchCardsNewRoundController, ScratchCardsNewRoundView,
        VoidType>
    {
        /// <summary>
        /// Read-only values set once in the constructor and exposed through the operation.
        /// </summary>
        public int NextRound { get; }
        public ScratchCardsPopupView MainView { get; }

        public ScratchCardsNewRoundOperation(int nextRound, ScratchCardsPopupView mainView, IOperationContext context, IControllerFactory controllerFactory) : base(
            context, controllerFactory)
        {
            NextRound = nextRound;
            MainView = mainView;
        }

        protected override bool ManualAnimation => true;

        protected override bool ManualFogging => true;

        public override bool HandleBackKey()
        {
            Controller.CloseClicked();
            return true;
        }
    }
}
