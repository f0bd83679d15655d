/*
 * Popup operation for the round-completion view. It carries the win data given at construction
 * into the controller, uses manual animation and fogging, and handles the back key. On back, it
 * may start sharing before closing.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.ValdaRia.Dto;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Valdaria.UI
{
    public class ValdariaRoundCompletionOperation : PopupOperation<ValdariaRoundCompletionController,ValdariaRoundCompletionView,VoidType>
    {        
        private readonly IClientProperties _clientProperties;
        private WinRound _winRound;
        private int _roundNumber;
        private readonly CompensationDTO _compensation;

        public ValdariaRoundCompletionOperation(WinRound winRound, int roundNumber,CompensationDTO compensation,IOperationContext context, IControllerFactory controllerFactory,IClientProperties clientProperties) : base(context, controllerFactory)
        {            
            _clientProperties = clientProperties;
            _winRound = winRound;
            _roundNumber = roundNumber;
            _compensation = compensation;            
        }

        protected override bool ManualAnimation => true;

        protected override bool ManualFogging => true;

        /// <summary>
        /// The base creates the controller and view first. The reward data is handed over right
        /// after that, before the controller's OnInitialize reads it.
        /// </summary>
        protected override void InitControllerAndView(out ValdariaRoundCompletionController controller, out ValdariaRoundCompletionView view)
        {
            base.InitControllerAndView(out controller, out view);
            controller.SetupReward(_winRound,_roundNumber,_compensation);
        }

        public override bool HandleBackKey()
        {
            if (View.BlockEvents)
            {
                return true;
            }

            // The client property sharing.shareOnClose, which defaults to true, decides whether
            // back also shares. The share is started without waiting, and the popup completes at
            // once.
            if (_clientProperties.Get("sharing.shareOnClose", true))
            {
                Controller.ShareIfNeeded().ConfigureAwait(false);
            }            
            Complete(VoidType.Value);
            return true;
        }        
    }
}
