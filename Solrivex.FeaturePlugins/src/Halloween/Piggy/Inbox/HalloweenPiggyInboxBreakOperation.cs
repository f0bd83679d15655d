/*
 * Popup operation that shows the Halloween piggy bank being broken after an inbox purchase. It
 * copies the collected chips and loyalty points from its arguments into public fields and builds
 * the view, using the custom scene first and the stock view otherwise. It creates the controller
 * with itself passed in, and it ends when the back key is pressed.
 */
using System.Collections.Generic;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Common.ExecutionWrappers;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.FeaturePlugins.Halloween.Piggy.Inbox
{
	[SuspendAll]
	public class HalloweenPiggyInboxBreakOperation : PopupOperation<HalloweenPiggyInboxBreakController, HalloweenPiggyView, VoidType>
	{
		private readonly IHalloweenPiggyResourceLoader _halloweenPiggyResourceLoader;
		private readonly IViewFactory _viewFactory;
		public readonly List<HeadlinePiggyBankCollectibleDTO> CollectedChips;
		public readonly double? LoyaltyPoints;

		public HalloweenPiggyInboxBreakOperation(HalloweenPiggyInboxBreakOperationArgs args,
			IOperationContext context,
			IControllerFactory controllerFactory,
			IHalloweenPiggyResourceLoader halloweenPiggyResourceLoader,
			IViewFactory viewFactory)
			: base(context, controllerFactory)
		{
			_halloweenPiggyResourceLoader = halloweenPiggyResourceLoader;
			_viewFactory = viewFactory;
			CollectedChips = args.CollectedChips;
			LoyaltyPoints = args.LoyaltyPoints;
		}

		protected override void InitControllerAndView(out HalloweenPiggyInboxBreakController controller, out HalloweenPiggyView view)
		{
			view = null;
			// A custom scene is tried first. The factory view is used both when no custom scene
			// exists and when loading it returns null.
			if (_halloweenPiggyResourceLoader.CustomSceneExists())
			{
				view = _halloweenPiggyResourceLoader.CreateCustomScene<HalloweenPiggyView>("featurePiggyMain.scene");
			}

			if (view == null)
			{
				view = _viewFactory.CreateView<HalloweenPiggyView>();
			}

			controller = ControllerFactory.CreateWithView<HalloweenPiggyInboxBreakController>(view, this);
		}

		public override bool HandleBackKey()
		{
			// The back key ends the operation with the empty VoidType result and reports the key
			// as handled.
			Complete(VoidType.Value);
			return true;
		}
	}
}
