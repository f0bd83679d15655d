/*
 * Opens the info popup for this variant. It builds the shared info view over this variant's scene
 * root, then creates the shared info controller through the controller factory, bound to that view
 * and to this operation.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.WheelOfWins.UI;
using Solrivex.FeaturePlugins.WheelOfWinsHRR.BaseViews;

namespace Solrivex.FeaturePlugins.WheelOfWinsHrr.UI
{
	public class WheelOfWinsHrrInfoOperation : WheelOfWinsInfoOperation
	{
		readonly IViewFactory _viewFactory;

		public WheelOfWinsHrrInfoOperation(
			IOperationContext context,
			IControllerFactory controllerFactory,
			IViewFactory viewFactory
		) : base(context, controllerFactory)
		{
			_viewFactory = viewFactory;
		}

		protected override void InitControllerAndView(
			out WheelOfWinsInfoController controller,
			out WheelOfWinsInfoView view
		)
		{
			// The view must exist before the controller, because the controller factory takes it
			// as an argument.
			view = new WheelOfWinsInfoView(
				_viewFactory.CreateRootSceneByViewType<WheelOfWinsPopupsInfoViewBase>()
			);

			controller = ControllerFactory.CreateWithView<WheelOfWinsInfoController>(
				view,
				this
			);
		}
	}
}
