/*
 * Opens the card completion popup for a given WinCard with no result value. The card arrives
 * through the constructor and is passed to the controller in InitControllerAndView, right after
 * the base has built the controller and view.
 */
using Autofac;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.Common.ExecutionWrappers;
using Solrivex.Network.Api.ValdaRia.Dto;

namespace Solrivex.FeaturePlugins.Valdaria.UI
{
    public class ValdariaCardCompletionOperation : PopupOperation<ValdariaCardCompletionController, ValdariaCardCompletionView, VoidType>
    {
        private WinCard _winCard;
        private readonly IClientProperties _clientProperties;
        protected override bool ManualAnimation => true;
        protected override bool ManualFogging => true;

        public ValdariaCardCompletionOperation(WinCard winCard, IOperationContext context, IControllerFactory controllerFactory,
            IClientProperties clientProperties) : base(context, controllerFactory)
        {
            _clientProperties = clientProperties;
            _winCard = winCard;
        }

        protected override void InitControllerAndView(out ValdariaCardCompletionController controller, out ValdariaCardCompletionView view)
        {
            base.InitControllerAndView(out controller, out view);
            controller.SetupReward(_winCard);
        }

        public override bool HandleBackKey()
        {
            // While the view blocks events the key is swallowed without closing; otherwise it
            // completes the popup before its timer does. True is returned in both cases.
            if (View.BlockEvents)
            {
                return true;
            }

            Complete(VoidType.Value);
            return true;
        }
    }
}
