/*
 * Hosts the piggy tutorial popup and sends the tutorial start client event as soon as the
 * operation is constructed.
 */
namespace Solrivex.FeaturePlugins.Halloween.Piggy
{
    using Common.Controllers;
    using Common.Operations;
    using Common.Util;
    using ClientEvents;
    using Features.Common.ExecutionWrappers;

    [SuspendAll]
    public class HalloweenPiggyTutorialOperation : PopupOperation<HalloweenPiggyTutorialController, HalloweenPiggyTutorialView, VoidType>
    {
        private readonly IHalloweenPiggyClientEvents _clientEvents;

        public HalloweenPiggyTutorialOperation(IOperationContext context, IControllerFactory controllerFactory, IHalloweenPiggyClientEvents clientEvents) :
            base(context, controllerFactory)
        {
            _clientEvents = clientEvents;
            _clientEvents.StartPiggyTutorial();
        }

        public override bool HandleBackKey()
        {
            // If the view declines to close, returning false leaves the back key unhandled;
            // otherwise the popup completes and the key is consumed.
            if (!View.TryClose()) return false;

            Complete(VoidType.Value);
            return true;
        }
    }
}
