/*
 * Popup operation for play-again, carrying the main popup view whose background sounds the
 * controller stops and restarts. Animation and fogging are marked manual, and the controller shows
 * and hides the modes itself. The back key closes the popup.
 */
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.ScratchCards.UI
{
  public class ScratchCardsPlayAgainOperation : PopupOperation<ScratchCardsPlayAgainController, ScratchCardsPlayAgainView, VoidType>
  {
    public ScratchCardsPopupView MainView { get; }

    public ScratchCardsPlayAgainOperation(ScratchCardsPopupView mainView, IOperationContext context, Common.Controllers.IControllerFactory controllerFactory) 
      : base(context, controllerFactory)
    {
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
