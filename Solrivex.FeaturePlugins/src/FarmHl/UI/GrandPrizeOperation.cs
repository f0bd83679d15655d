/*
 * Popup operation for the grand prize. It passes the reward to its controller on creation and
 * handles the back key as a close that can still share and refresh gifts.
 */
namespace Solrivex.FeaturePlugins.FarmHl.UI
{
    using Solrivex.Common.Controllers;
    using Solrivex.Common.Operations;
    using Solrivex.Common.Services;
    using Solrivex.Common.Util;
    using Solrivex.FeaturePlugins.FarmHl.ClientEvents;
    using Solrivex.Network.Api.Farm.Dto;

    public class GrandPrizeOperation :
        PopupOperation<GrandPrizeController, GrandPrizeView, VoidType>
    {
        readonly FarmOfFunRewardDTO _reward;
        private readonly IClientProperties _clientProperties;
        private readonly IFarmClientEvents _farmClientEvents;

        public GrandPrizeOperation(FarmOfFunRewardDTO reward, IOperationContext context, IControllerFactory controllerFactory, IClientProperties clientProperties, IFarmClientEvents farmClientEvents)
            : base(context, controllerFactory)
        {
            _reward = reward;
            _clientProperties = clientProperties;
            _farmClientEvents = farmClientEvents;
        }

        protected override void OnCreated()
        {
            base.OnCreated();
            this.Controller.Setup(_reward);
        }

        public override bool HandleBackKey()
        {
            if (!IsCompleted)
            {
                // When sharing.shareOnClose is on (default true), closing with the back key still
                // shares if the controller's conditions hold. That call is started without being
                // awaited, so completion does not wait for it.
                if (_clientProperties.Get("sharing.shareOnClose", true))
                    Controller.ShareIfNeeded().ConfigureAwait(false);

                _farmClientEvents.GrandPrizePopup(FarmRewardPopupValue.Closed);
                Complete(VoidType.Value);
                Controller.CelebrateWithFriendsIfNeeded().ConfigureAwait(false);
            }
            // True is returned even after completion, so the back key always counts as handled
            // here.
            return true;
        }
    }
}
