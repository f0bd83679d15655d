/*
 * Popup operation that hosts the break-result screen. The args class carries the collected chip
 * list and loyalty points in, and the constructor copies them to public fields that the controller
 * reads during initialization. InitControllerAndView uses a downloaded custom scene when the
 * resource loader reports it loaded, and otherwise builds the default view through the view
 * factory. The controller is then created bound to that view and this operation, and the back key
 * closes the popup.
 */
using System.Collections.Generic;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Common.ExecutionWrappers;
using Solrivex.FeaturePlugins.XmasMagic.Services;
using Solrivex.Network.Api.Common.Dto;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.XmasMagic.Piggy.Inbox
{
    public class XmasMagicPiggyInboxBreakOperationArgs
    {
        public List<HeadlinePiggyBankCollectibleDTO> CollectedChips;
        public double? LoyaltyPoints;
    }
    
    [SuspendAll]
    public class XmasMagicPiggyInboxBreakOperation : PopupOperation<XmasMagicPiggyInboxBreakController, XmasMagicPiggyView, VoidType>
    {
        private readonly IXmasMagicPiggyResourceLoader _halloweenPiggyResourceLoader;
        private readonly IViewFactory _viewFactory;
        public readonly List<HeadlinePiggyBankCollectibleDTO> CollectedChips;
        public readonly double? LoyaltyPoints;


        public XmasMagicPiggyInboxBreakOperation(XmasMagicPiggyInboxBreakOperationArgs args, IOperationContext context, IControllerFactory controllerFactory, IXmasMagicPiggyResourceLoader halloweenPiggyResourceLoader, IViewFactory viewFactory) : base(context, controllerFactory)
        {
			_halloweenPiggyResourceLoader = halloweenPiggyResourceLoader;
			_viewFactory = viewFactory;
			// The list is stored by reference, so it is the same instance the manager exposes as
			// PurchasedRewards.
			CollectedChips = args.CollectedChips;
            LoyaltyPoints = args.LoyaltyPoints;
        }
        
        protected override void InitControllerAndView(out XmasMagicPiggyInboxBreakController controller, out XmasMagicPiggyView view)
        {
            view = null;
            // The factory view is used both when no custom scene is loaded and when
            // CreateCustomScene returns null.
            if (_halloweenPiggyResourceLoader.CustomSceneExists())
            {
                view = _halloweenPiggyResourceLoader.CreateCustomScene<XmasMagicPiggyView>("featurePiggyMain.scene");
            }

            if (view == null)
            {
                view = _viewFactory.CreateView<XmasMagicPiggyView>();
            }

            controller = ControllerFactory.CreateWithView<XmasMagicPiggyInboxBreakController>(view, this);
        }

        public override bool HandleBackKey()
        {
            // Completing with VoidType and returning true consumes the back press here instead of
            // passing it on.
            Complete(VoidType.Value);
            return true;
        }
    }
}
