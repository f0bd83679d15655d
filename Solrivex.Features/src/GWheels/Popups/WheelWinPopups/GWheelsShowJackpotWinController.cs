/*
 * Handles the jackpot popup's collect action. Sharing is offered first through the sharing base
 * controller, then the operation completes, and only after that may gifts be refreshed for
 * celebrating with friends. The operation's back key runs this same path.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Social;
using Solrivex.Features.CelebrateWithFriends;
using Solrivex.Features.MegaBonusV2;
using Solrivex.Network.Api.Bonus.Dto;

namespace Solrivex.Features.GWheels.Popups.WheelWinPopups
{
    public class GWheelsShowJackpotWinController : WheelWinSharingController<
        GWheelsShowJackpotWinPopupOperation,
        GWheelsShowJackpotWinPopupView>
    {
        private readonly ICelebrateWithFriendsService _celebrateWithFriendsService;

        public GWheelsShowJackpotWinController(
            GWheelsShowJackpotWinPopupView view,
            GWheelsShowJackpotWinPopupOperation operation,
            ISharingManager sharingManager,
            IAuthorizationHolder authorizationHolder,
            IAppSettings appSettings,
            ICelebrateWithFriendsService celebrateWithFriendsService)
            : base(view, operation, sharingManager, authorizationHolder, appSettings)
        {
            _celebrateWithFriendsService = celebrateWithFriendsService;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            SetupEventHandler(
                act => View.CollectBtnClicked += act, 
                act => View.CollectBtnClicked -= act,
                OnCollectBtnClicked);
        }

        public async Task OnCollectBtnClicked()
        {
            // Sharing finishes before completion, so the popup stays open while any share runs.
            // The gift refresh starts only after completion and so does not delay closing.
            await ShareIfNeeded();
            Operation.Complete(null);
            // ConfigureAwait(false) lets the refresh continue without returning to the captured
            // context.
            await CelebrateWithFriendsIfNeeded().ConfigureAwait(false);
        }

        public async Task CelebrateWithFriendsIfNeeded()
        {
            // Refreshes only when the service says notifications can be sent; otherwise the task
            // completes immediately.
            if (_celebrateWithFriendsService.SentNotificationsPossible())
            {
                await _celebrateWithFriendsService.RefreshGifts(true, false).ConfigureAwait(false);            
            }
        }
    }
}
