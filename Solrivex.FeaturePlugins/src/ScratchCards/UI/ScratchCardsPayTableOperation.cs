/*
 * Popup operation for the pay table, holding the state snapshot that the controller reads on start
 * and on stop. Animation and fogging are marked manual, and the controller plays the map show and
 * hide events itself. The back key closes the popup.
 */
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Network.Api.ScratchCards.Dto;

namespace Solrivex.FeaturePlugins.ScratchCards.UI
{
  public class ScratchCardsPayTableOperation : PopupOperation<ScratchCardsPayTableController, ScratchCardsPayTableView, VoidType>
  {
    public ScratchCardsStateDTO State { get; }
    public ScratchCardsPayTableOperation(ScratchCardsStateDTO state, IOperationContext context, Common.Controllers.IControllerFactory controllerFactory) 
      : base(context, controllerFactory)
    {
      State = state;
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
