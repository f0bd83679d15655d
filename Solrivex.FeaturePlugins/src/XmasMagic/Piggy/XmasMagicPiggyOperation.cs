/*
 * Popup operation for the main piggy bank screen. The constructor reports a displayed event.
 * InitControllerAndView prefers a loaded custom scene, falls back to the default view, and binds
 * an XmasMagicPiggyController to it. On finish, if the controller reports a purchase, the VIP
 * congratulations operation is run and awaited before the closed event is sent and the base
 * teardown runs.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Common.ExecutionWrappers;
using Solrivex.Features.Vip.UI;
using Solrivex.FeaturePlugins.XmasMagic.ClientEvents;
using Solrivex.FeaturePlugins.XmasMagic.Piggy.Inbox;
using Solrivex.FeaturePlugins.XmasMagic.Services;
using Solrivex.Common.Controllers;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.FeaturePlugins.XmasMagic.BaseViews;
using Pulse;
using Pulse.Components;
using Pulse.Scene;
using Solrivex.BaseViews;

namespace Solrivex.FeaturePlugins.XmasMagic.Piggy
{
    [SuspendAll]
    public class XmasMagicPiggyOperation : PopupOperation<XmasMagicPiggyController, XmasMagicPiggyView, VoidType>
    {
        private readonly IXmasMagicPiggyResourceLoader _halloweenPiggyResourceLoader;
        private readonly IViewFactory _viewFactory;
        private readonly IXmasMagicPiggyClientEvents _clientEvents;


        public XmasMagicPiggyOperation(IOperationContext context, IControllerFactory controllerFactory, 
            IXmasMagicPiggyResourceLoader halloweenPiggyResourceLoader, IViewFactory viewFactory, 
            IXmasMagicPiggyClientEvents clientEvents) : base(context, controllerFactory)
        {
            _halloweenPiggyResourceLoader = halloweenPiggyResourceLoader;
            _viewFactory = viewFactory;
            _clientEvents = clientEvents;

            // Sent from the constructor, so the event is recorded once per operation instance,
            // before the view is created.
            _clientEvents.PiggyPopup(XmasMagicPiggyPopupEventValue.Displayed);
        }
        
        protected override void InitControllerAndView(out XmasMagicPiggyController controller, out XmasMagicPiggyView view)
        {
            view = null;
            // Uses the same scene name and fallback as the break-result operation, so both screens
            // share one layout.
            if (_halloweenPiggyResourceLoader.CustomSceneExists())
            {
                view = _halloweenPiggyResourceLoader.CreateCustomScene<XmasMagicPiggyView>("featurePiggyMain.scene");
            }

            if (view == null)
            {
                view = _viewFactory.CreateView<XmasMagicPiggyView>();
            }

            controller = ControllerFactory.CreateWithView<XmasMagicPiggyController>(view, this);
        }

        public override bool HandleBackKey()
        {
            // Completing here still goes through FinishExecution, so the closed event is sent on
            // back as well.
            Complete(VoidType.Value);
            return true;
        }

        protected override async Task FinishExecution()
        {
            // Awaiting the congratulations operation first delays the Closed event and the base
            // teardown until it has ended.
            if (Controller.PiggyIsBought)
                await Context.StartOperation<VipCongratsOperation>(true).ConfigureAwait(false);

			_clientEvents.PiggyPopup(XmasMagicPiggyPopupEventValue.Closed);
			await base.FinishExecution();
        }
    }
}
