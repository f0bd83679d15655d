/*
 * Shows the SpinnerWinner reward popup for a CRM campaign state. The state passed in is given to
 * the controller once the popup is created. Pressing back optionally starts sharing, reports a
 * closed event, completes the operation and then starts the celebrate-with-friends step.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Common.Services;
using Solrivex.FeaturePlugins.SpinnerWinner.ClientEvents;
using Solrivex.Network.Api.SpinnerWinner.Dto;

namespace Solrivex.FeaturePlugins.SpinnerWinner.UI
{
    public class RewardSpinnerWinnerOperation : PopupOperation<RewardSpinnerWinnerController, RewardSpinnerWinnerView, VoidType>
    {
        private readonly SpinnerWinnerCRMCampaignStateDTO _response;
        private readonly IClientProperties _clientProperties;
        private readonly ISpinnerWinnerClientEvents _spinnerWinnerClientEvents;

        public RewardSpinnerWinnerOperation(
            SpinnerWinnerCRMCampaignStateDTO response, 
            IOperationContext context, 
            IControllerFactory controllerFactory,
            IClientProperties clientProperties,
            ISpinnerWinnerClientEvents spinnerWinnerClientEvents
        ) : base(context, controllerFactory)
        {
            _response = response;
            _clientProperties = clientProperties;
            _spinnerWinnerClientEvents = spinnerWinnerClientEvents;
        }

        protected override void OnCreated()
        {
            base.OnCreated();
            // Runs after base.OnCreated, and it uses the campaign state taken in the constructor.
            Controller.Setup(_response);
        }
        
        public override bool HandleBackKey()
        {
            // Because of this guard, a second back press only returns true, so the closed event
            // and completion are not repeated.
            if (!IsCompleted)
            {
                // Sharing on close is on when the property is missing.
                if (_clientProperties.Get("sharing.shareOnClose", true))
                {
                    // The share task is not awaited, so the back press carries on without waiting
                    // for it.
                    Controller.ShareIfNeeded().ConfigureAwait(false);
                }

                _spinnerWinnerClientEvents.RewardPopup(SpinnerWinnerPopupValue.Closed);
                
                Complete(VoidType.Value);
                // This starts after Complete and is not awaited either.
                Controller.CelebrateWithFriendsIfNeeded().ConfigureAwait(false);
            }
            // Returns true whether or not the popup was already complete, so the back key counts
            // as handled in every case.
            return true;
        }
    }
}
