/*
 * Opens the end-of-promotion popup for this variant. It builds the shared end view over this
 * variant's scene root, then has the controller factory create the shared end controller bound to
 * that view and to this operation.
 */
using Solrivex.Common;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.WheelOfWins.UI;
using Solrivex.FeaturePlugins.WheelOfWinsHRR.BaseViews;

namespace Solrivex.FeaturePlugins.WheelOfWinsHrr.UI
{
	public class WheelOfWinsHrrEndOperation : WheelOfWinsEndOperation
	{
		readonly IViewFactory _viewFactory;

		public WheelOfWinsHrrEndOperation(
			IOperationContext context,
			IControllerFactory controllerFactory,
			IViewFactory viewFactory
		) : base(context, controllerFactory)
		{
			_viewFactory = viewFactory;
		}

		protected override void InitControllerAndView(
			out WheelOfWinsEndController controller,
			out WheelOfWinsEndView view
		)
		{
			// The view is created first because the controller factory needs it as an argument.
			view = new WheelOfWinsEndView(
				_viewFactory.CreateRootSceneByViewType<WheelOfWinsPopupsEndPromoViewBase>()
			);

			// The controller is given this operation as well as the view, so it can act on the
			// operation that owns it.
			controller = ControllerFactory.CreateWithView<WheelOfWinsEndController>(
				view,
				this
			);
		}
	}
}
