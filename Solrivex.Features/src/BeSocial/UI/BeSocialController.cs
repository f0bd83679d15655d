/*
 * Drives the social-connect popup. On initialization it records the displayed event, hooks the
 * connect, close and play-as-guest buttons, and fills in the reward amounts and an iOS
 * advertising-id warning. Connecting runs FConnectOperation as a child operation and completes the
 * popup with Ok only on success. Close and guest both complete with Cancel and differ only in the
 * event they record. SetSharingTask has to run before initialization, or the displayed event goes
 * out with a null initiator.
 */
using System;
using System.Threading.Tasks;
using Facebook.Common;
using Facebook.Common.Exceptions;
using Solrivex.Common.Analytics;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Social;
using Solrivex.Features.BeSocial.ClientEvents;
using Solrivex.Features.Login;
using Solrivex.Network.Api.Authorization.Dto;


namespace Solrivex.Features.BeSocial.UI
{
    public class BeSocialController : OperationControllerBase<BeSocialOperation, BeSocialView>
    {
        private readonly IBeSocialClientEvents _besocialClientEvents;
        private readonly IAnalyticsService _analytics;
        private readonly IClientProperties _clientProperties;
        private readonly IFbLogger _fbLogger;
        private Func<ISharingManager, Task> _sharingTask;
        private string _initiator;
        private readonly IDeviceInfoProvider _deviceInfoProvider;

        public BeSocialController(BeSocialView view, BeSocialOperation operation,
            IBeSocialClientEvents besocialClientEvents, IAnalyticsService analytics,
            IDeviceInfoProvider deviceInfoProvider,
            IClientProperties clientProperties,
            IFbLogger fbLogger) : base(view, operation)
        {
            _deviceInfoProvider = deviceInfoProvider;
            _besocialClientEvents = besocialClientEvents;
            _analytics = analytics;
            _clientProperties = clientProperties;
            _fbLogger = fbLogger;
        }

        protected override async Task OnInitializeAsync()
        {
            _besocialClientEvents.TrackDisplayed(_initiator);
            SetupEventHandler(
                act => View.ConnectBtnClicked += act,
                act => View.ConnectBtnClicked -= act, Connect_Clicked);

            SetupActionEventHandler(
                act => View.CloseBtnClicked += act,
                act => View.CloseBtnClicked -= act, Close_Clicked);

            SetupActionEventHandler(
                act => View.PlayAsGuestBtnClicked += act,
                act => View.PlayAsGuestBtnClicked -= act, PlayAsGuestClicked);
            // Rewards default to 2000 coins and 45 loyalty points. The coin default is a double to
            // match SetCoinsReward.
            View.SetCoinsReward(_clientProperties.Get("fconnect.coinsReward", 2000d));
            View.SetLoyaltyReward(_clientProperties.Get("fconnect.loyaltyReward", 45));

            // ConfigureAwait(false) lets the rest of this method continue off the original
            // context. That is why DisplayIosIdfaWarning marshals its work back to the game.
            var deviceInfo = await _deviceInfoProvider.GetDeviceInfo().ConfigureAwait(false);
            if (deviceInfo.Platform == "ios" || deviceInfo.Platform == "ios_tablet")
            {
                // An advertiser id made only of zeros and dashes becomes empty after both
                // replacements and counts as absent, just as null does, so the warning shows.
                if (deviceInfo.AdvertiserId == null || string.IsNullOrWhiteSpace(deviceInfo.AdvertiserId.Replace("-", "").Replace("0", "")))
                {
                    View.DisplayIosIdfaWarning();
                }
            }
        }

        private async Task Connect_Clicked()
        {
            try
            {
                // If the awaited child operation throws, none of the success steps below run.
                await Operation.Context.StartChildOperation<FConnectOperation>(_sharingTask).ConfigureAwait(false);
                _analytics.TrackEvent("Fconnect", "FromBeSocial");
                _fbLogger.LogRegistrationCompleted("facebook");
                _besocialClientEvents.TrackSuccess(_initiator);
                Operation.Complete(OkCancelResult.Ok);
            }
            catch (FacebookUserCancelledException)
            {
                // A user cancellation is recorded, but the popup is not completed, so it stays
                // open for another try.
                _besocialClientEvents.TrackCancelled(_initiator);
            }
            catch (Exception e)
            {
                // Other failures are recorded with the full exception text and rethrown, leaving
                // the popup uncompleted.
                _besocialClientEvents.TrackFail(_initiator, e.ToString());
                throw;
            }
        }

        private void Close_Clicked()
        {
            _besocialClientEvents.TrackClosed(_initiator);
            Operation.Complete(OkCancelResult.Cancel);
        }

        public void SetSharingTask(string initiator, Func<ISharingManager, Task> sharingTask)
        {
            _initiator = initiator;
            _sharingTask = sharingTask;
        }

        private void PlayAsGuestClicked()
        {
            _besocialClientEvents.TrackGuest(_initiator);
            Operation.Complete(OkCancelResult.Cancel);
        }
    }
}
