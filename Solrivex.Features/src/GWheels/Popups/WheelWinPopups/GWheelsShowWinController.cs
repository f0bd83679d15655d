/*
 * Handles collect on the regular wheel win popup: any sharing that was chosen runs first, then the
 * operation completes with null. Unlike the jackpot controller, nothing follows completion.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Social;
using Solrivex.Common.Util;
using Solrivex.Features.MegaBonusV2;
using Solrivex.Network.Api.Bonus.Dto;

namespace Solrivex.Features.GWheels.Popups.WheelWinPopups
{
    public class GWheelsShowWinController : WheelWinSharingController<
        GWheelsShowWinPopupOperation,
        GWheelsShowWinPopupView>
    {
        public GWheelsShowWinController(
            GWheelsShowWinPopupView view,
            GWheelsShowWinPopupOperation operation,
            ISharingManager sharingManager,
            IAuthorizationHolder authorizationHolder,
            IAppSettings appSettings)
            :
            base(view, operation, sharingManager, authorizationHolder, appSettings)
        {
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // The Task-returning setup is used here because the handler is async.
            SetupEventHandler(
                act => View.CollectBtnClicked += act,
                act => View.CollectBtnClicked -= act,
                OnCollectBtnClicked);
        }

        public async Task OnCollectBtnClicked()
        {
            // Completion waits for sharing, so the popup stays open until sharing ends; if sharing
            // throws, Complete is not reached.
            await ShareIfNeeded();
            Operation.Complete(null);
        }
    }
}
