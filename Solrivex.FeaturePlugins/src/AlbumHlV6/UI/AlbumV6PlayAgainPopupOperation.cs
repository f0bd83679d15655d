/*
 * Play-again popup operation that shows the view after initialization and sends the back key to
 * the controller's close path.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.FeaturePlugins.AlbumHlV6.UI
{
  public class AlbumV6PlayAgainPopupOperation : PopupOperation<AlbumV6PlayAgainPopupController, AlbumV6PlayAgainPopupView, VoidType>
  {
    public AlbumV6PlayAgainPopupOperation(IOperationContext context, IControllerFactory controllerFactory)
      : base(context, controllerFactory)
    {
    }

    protected override void OnInitialized()
    {
      base.OnInitialized();
      View.Modes_show();
    }

    public override bool HandleBackKey()
    {
      // Delegates to the controller so that back closes exactly like OK; returning true marks the
      // key as handled.
      Controller.CloseClicked();
      return true;
    }
  }
}
