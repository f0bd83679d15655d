/*
 * Popup operation for the main piggy screen, marked [SuspendAll]. The constructor already reports
 * the Displayed event, and FinishExecution reports Closed. InitControllerAndView prefers a custom
 * "featurePiggyMain.scene" from the resource loader and falls back to the view factory, then
 * builds the controller with that view and this operation. When the controller reports the piggy
 * as bought, the VIP congrats operation is awaited before the Closed event and the base finish.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.FantasticRace.ClientEvents;
using Solrivex.FeaturePlugins.FantasticRace.Piggy.Services;
using Solrivex.Features.Common.ExecutionWrappers;
using Solrivex.Features.Vip.UI;

namespace Solrivex.FeaturePlugins.FantasticRace.Piggy.UI
{
    [SuspendAll]
    public class FantasticRacePiggyOperation :
        PopupOperation<FantasticRacePiggyController, FantasticRacePiggyView, VoidType>
    {
        private readonly IFantasticRacePiggyResourceLoader _fantasticRacePiggyResourceLoader;
        private readonly IViewFactory _viewFactory;
        private readonly IFantasticRaceClientEvents _clientEvents;

        public FantasticRacePiggyOperation(
            IOperationContext context,
            IControllerFactory controllerFactory,
            IFantasticRacePiggyResourceLoader fantasticRacePiggyResourceLoader,
            IViewFactory viewFactory,
            IFantasticRaceClientEvents clientEvents) : base(context, controllerFactory)
        {
            _fantasticRacePiggyResourceLoader = fantasticRacePiggyResourceLoader;
            _viewFactory = viewFactory;
            _clientEvents = clientEvents;
            // Fired at construction, not at initialization, so it is sent even before the view
            // exists.
            _clientEvents.PopupEvent(FantasticRacePopupName.Piggy, FantasticRacePopupEventValue.Displayed);
        }

        protected override void InitControllerAndView(out FantasticRacePiggyController controller,
            out FantasticRacePiggyView view)
        {
            view = null;

            if (_fantasticRacePiggyResourceLoader.CustomSceneExists())
            {
                view = _fantasticRacePiggyResourceLoader.CreateCustomScene<FantasticRacePiggyView>(
                    "featurePiggyMain.scene");
            }

            // The fallback also covers a custom scene that exists but yields no view.
            view ??= _viewFactory.CreateView<FantasticRacePiggyView>();

            controller =
                ControllerFactory.CreateWithView<FantasticRacePiggyController>(view, this);
        }

        public override bool HandleBackKey()
        {
            // Completes without an IsCompleted check, unlike the info operation.
            Complete(VoidType.Value);
            return true;
        }

        protected override async Task FinishExecution()
        {
            // The congrats flow runs before the Closed event, so Closed is sent only after it
            // finishes.
            if (Controller.PiggyIsBought)
            {
                await Context.StartOperation<VipCongratsOperation>(true)
                    .ConfigureAwait(false);
            }

            _clientEvents.PopupEvent(FantasticRacePopupName.Piggy, FantasticRacePopupEventValue.Closed);
            await base.FinishExecution();
        }
    }
}
