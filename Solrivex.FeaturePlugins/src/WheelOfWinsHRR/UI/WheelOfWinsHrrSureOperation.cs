/*
 * Opens the "are you sure" popup for this variant. It builds the shared sure view over this
 * variant's scene root. The controller factory then creates this variant's sure controller, bound
 * to that view and to this operation. The out parameter is typed as the shared controller.
 */
using Autofac;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.WheelOfWins.UI;
using Solrivex.FeaturePlugins.WheelOfWinsHRR.BaseViews;
using Solrivex.FeaturePlugins.WheelOfWinsHrr.ClientEvents;
using Solrivex.FeaturePlugins.WheelOfWinsHrr.Services;
using Solrivex.Network.Services;

namespace Solrivex.FeaturePlugins.WheelOfWinsHrr.UI
{
	public class WheelOfWinsHrrSureOperation : WheelOfWinsSureOperation
	{
		readonly IViewFactory _viewFactory;

		public WheelOfWinsHrrSureOperation(
			IOperationContext context,
			IControllerFactory controllerFactory,
			IViewFactory viewFactory
		) : base(context, controllerFactory)
		{
			_viewFactory = viewFactory;
		}

		protected override void InitControllerAndView(
			out WheelOfWinsSureController controller,
			out WheelOfWinsSureView view
		)
		{
			// The view is built first, since the controller factory takes it as an argument.
			view = new WheelOfWinsSureView(
				_viewFactory.CreateRootSceneByViewType<WheelOfWinsPopupsSurePopupViewBase>()
			);

			// The concrete type is this variant's controller, so the factory supplies its
			// dependencies typed to this variant. It is returned through the shared base type.
			controller = ControllerFactory.CreateWithView<WheelOfWinsHrrSureController>(
				view,
				this
			);
		}
	}
}
