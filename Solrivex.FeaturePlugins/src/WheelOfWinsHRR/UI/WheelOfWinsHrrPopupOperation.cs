/*
 * Hosts the main popup of this variant, with its controller and view, and returns no result. The
 * SuspendAll attribute is applied to the whole operation. The back key is always consumed: it does
 * nothing while the view blocks events, and otherwise asks the controller to try to close the
 * popup.
 */
using Facebook.Common;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.Common.ExecutionWrappers;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.FeatureSystem;
using Solrivex.FeaturePlugins.WheelOfWinsHrr.ClientEvents;
using Solrivex.FeaturePlugins.WheelOfWinsHrr.Services;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.FeaturePlugins.WheelOfWinsHrr.UI
{
	[SuspendAll]
	public class WheelOfWinsHrrPopupOperation : PopupOperation<WheelOfWinsHrrPopupController, WheelOfWinsHrrPopupView, VoidType>
	{
		public WheelOfWinsHrrPopupOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
		{
		}
		
		/// <summary>
		/// Returns true on both paths, so the back key never reaches any other handler while this
		/// popup is open.
		/// </summary>
		public override bool HandleBackKey()
		{
			// BlockEvents is set from inside the assembly and makes back presses be ignored
			// without closing the popup.
			if (View.BlockEvents)
				return true;

			Controller.TryClosePopup();
			return true;
		}
	}
}
