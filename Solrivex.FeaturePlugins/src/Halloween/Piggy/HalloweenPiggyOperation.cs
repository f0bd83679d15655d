/*
 * Opens the Halloween piggy bank popup, using a downloaded custom scene when one is available and
 * the default view otherwise. Construction reports the popup as displayed. Finishing first runs
 * the VIP congratulations operation when the controller reports the piggy was bought, and then
 * reports the popup closed.
 */
using Solrivex.FeaturePlugins.Halloween.ClientEvents;
namespace Solrivex.FeaturePlugins.Halloween.Piggy
{
    using Common.Controllers;
    using Common.Operations;
    using Common.Util;
    using Common.View;
    using Features.Common.ExecutionWrappers;
    using Features.Vip.UI;
    using System.Threading.Tasks;

    [SuspendAll]
    public class HalloweenPiggyOperation : PopupOperation<HalloweenPiggyController, HalloweenPiggyView, VoidType>
    {
        private readonly IHalloweenPiggyResourceLoader _halloweenPiggyResourceLoader;
        private readonly IViewFactory _viewFactory;
        private readonly IHalloweenPiggyClientEvents _clientEvents;

        public HalloweenPiggyOperation(
            IOperationContext context,
            IControllerFactory controllerFactory,
            IHalloweenPiggyResourceLoader halloweenPiggyResourceLoader,
            IViewFactory viewFactory,
            IHalloweenPiggyClientEvents clientEvents) :
            base(context, controllerFactory)
        {
            _halloweenPiggyResourceLoader = halloweenPiggyResourceLoader;
            _viewFactory = viewFactory;
            _clientEvents = clientEvents;
            _clientEvents.PiggyPopup(HalloweenPiggyPopupEventValue.Displayed);
        }

        protected override void InitControllerAndView(out HalloweenPiggyController controller, out HalloweenPiggyView view)
        {
            view = null;

            // A custom scene is tried only when the loader reports it as loaded; if creating it
            // returns null, the default view below is used.
            if (_halloweenPiggyResourceLoader.CustomSceneExists())
            {
                view = _halloweenPiggyResourceLoader.CreateCustomScene<HalloweenPiggyView>("featurePiggyMain.scene");
            }

            if (view == null)
            {
                view = _viewFactory.CreateView<HalloweenPiggyView>();
            }

            controller = ControllerFactory.CreateWithView<HalloweenPiggyController>(view, this);
        }

        /// <summary>
        /// Back completes the popup with no result and returns true, so the key counts as handled.
        /// </summary>
        public override bool HandleBackKey()
        {
            Complete(VoidType.Value);
            return true;
        }

        protected override async Task FinishExecution()
        {
            // The congratulations operation is awaited, so the closed event and base cleanup
            // happen only after it ends.
            if (Controller.PiggyIsBought)
                await Context.StartOperation<VipCongratsOperation>(true).ConfigureAwait(false);
            _clientEvents.PiggyPopup(HalloweenPiggyPopupEventValue.Closed);
            await base.FinishExecution();
        }
    }
}
