/*
 * Runs the video reward popup. Close or back ends it as Closed, and the play button tries a
 * rewarded video first, then an ads in-app message. The popup completes as AdsWatched only when
 * the video reports it was watched or an in-app message was shown. When neither source is
 * available, the popup stays open.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Features.Inapps.Services;
using Solrivex.Features.VideoAds;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.Features.GWheels.VideoRewardPopup
{
    public class GWheelsVideoRewardPopupController :
        OperationControllerBase<GWheelsVideoRewardPopupOperation, GWheelsVideoRewardPopupView>
    {
        private readonly IVideoAdsService _videoAdsService;
        private readonly IAdsInAppService _adsInAppService;

        public GWheelsVideoRewardPopupController(GWheelsVideoRewardPopupView view,
            GWheelsVideoRewardPopupOperation operation, IVideoAdsService videoAdsService,
            IAdsInAppService adsInAppService) : base(view, operation)
        {
            _videoAdsService = videoAdsService;
            _adsInAppService = adsInAppService;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            SetupActionEventHandler(
                act => View.closeBtnClicked += act, 
                act => View.closeBtnClicked -= act,
                CloseClicked,
                false);

            SetupEventHandler(
                act => View.playVideoBtnClicked += act, 
                act => View.playVideoBtnClicked -= act,
                WatchAdsClicked,
                false);
        }

        private void CloseClicked()
        {
            Operation.Complete(GWheelsVideoRewardPopupResult.Closed);
        }

        private async Task WatchAdsClicked()
        {
            // Video is chosen only when the GWheel trigger is supported and a video is already
            // prepared; returning here skips the in-app fallback.
            if (_videoAdsService.IsAdsSupported(AdsTrigger.GWheel) && _videoAdsService.HavePreparedVideo())
            {
                await TryToShowVideoAds().ConfigureAwait(false);
                return;
            }
            
            // The in-app path needs both the reward check and a non-empty list; without them the
            // click does nothing.
            List<InAppMessageDTO> adsInApps = _adsInAppService.FindAvailableAdsInApps();
            if (_adsInAppService.HasAdsInAppReward(AdsTrigger.GWheel) && adsInApps.Count > 0)
            {
                await TryToShowAdsInApp().ConfigureAwait(false);
            }
        }
        
        private async Task TryToShowVideoAds()
        {
            var result = GWheelsVideoRewardPopupResult.Closed;
            // The finally block completes the operation even if ShowAdsSimple throws. The result
            // is Closed unless the call returned true, and any exception still propagates
            // afterwards.
            try
            {
                var watched = await _videoAdsService.ShowAdsSimple(AdsTrigger.GWheel).ConfigureAwait(false);
                if (watched)
                {
                    result = GWheelsVideoRewardPopupResult.AdsWatched;
                }
            }
            finally
            {
                Operation.Complete(result);
            }
        }

        private async Task TryToShowAdsInApp()
        {
            // Completion with AdsWatched follows whatever the in-app call yields; if that call
            // throws, the operation is not completed here.
            await _adsInAppService.ShowFirstAvailableAdsInApp().ConfigureAwait(false);
            Operation.Complete(GWheelsVideoRewardPopupResult.AdsWatched);
        }
    }
}
