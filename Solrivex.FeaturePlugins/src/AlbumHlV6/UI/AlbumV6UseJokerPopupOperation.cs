/*
 * Popup operation for the use-joker popup; the back key is always reported as handled and closes
 * through the controller's guarded close.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.FeaturePlugins.AlbumHlV6.UI
{
    public class AlbumV6UseJokerPopupOperation : PopupOperation<AlbumV6UseJokerPopupController, AlbumV6UseJokerPopupView, VoidType>
    {
	protected override bool ManualFogging => true;

	public AlbumV6UseJokerPopupOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
	{

	}

	public override bool HandleBackKey()
	{
	    Controller.CloseClicked();
	    return true;
	}
    }
}
