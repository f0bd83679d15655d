/*
 * Popup operation for the out-of-cocktails offer, whose bool result is true after a purchase. The
 * back key takes the close path and returns true.
 */
using Solrivex.Common.Operations;

namespace Solrivex.FeaturePlugins.ScratchCards.UI
{
  public class ScratchCardsOutOfCocktailsOperation : PopupOperation<ScratchCardsOutOfCocktailsController, ScratchCardsOutOfCocktailsView, bool>
  {
    public ScratchCardsOutOfCocktailsOperation(IOperationContext context, Common.Controllers.IControllerFactory controllerFactory) : base(context, controllerFactory)
    {
    }

    public override bool HandleBackKey()
    {
      Controller.CloseClicked();
      return true;
    }
  }
}
