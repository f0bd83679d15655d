/*
 * Controls a video-reward inbox item. The watch button plays an inbox-triggered ad when ads are
 * supported and a video is prepared. It starts a reward child operation when the ad result shows a
 * positive balance change. The item is removed once no collections are left, or straight away when
 * no ad can be shown.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Features.Inbox.UI.Controllers;
using Solrivex.Features.Inbox.UI.Views;
using Solrivex.Features.NotEnoughBalance.UI;
using Solrivex.Features.VideoAds;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Inapp.Dto;
using Pulse.Scene;
using Solrivex.Features.Inapps.UI;

namespace Solrivex.Features.PersonalOffers.UI
{
    public class VideoRewardItemViewController : BaseInBoxItemViewController<IVideoRewardItemView>
    {
        readonly InboxPopupController _parentController;
        readonly IVideoAdsService _videoAdsService;
        readonly IAdsRewardService _rewardService;
        
        public VideoRewardItemViewController(InboxPopupController parentController, IVideoRewardItemView view, IVideoAdsService videoAdsService, IAdsRewardService rewardService) : base(view)
        {
            _parentController = parentController;
            _videoAdsService = videoAdsService;
            _rewardService = rewardService;
        }
        
        /// <summary>
        /// The watch handler is wired before the base start logic runs.
        /// </summary>
        protected override async Task OnStartAsync()
        {
            SetupEventHandler(arg => View.WatchButtonClicked += arg, arg => View.WatchButtonClicked -= arg, OnWatchButtonClicked);

            await base.OnStartAsync();
        }
        
        private async Task OnWatchButtonClicked()
        {
            OnShown();

            if (_videoAdsService.IsAdsSupported(AdsTrigger.Inbox) && _videoAdsService.HavePreparedVideo())
            {
                var addsReward = await _videoAdsService.ShowAds(AdsTrigger.Inbox, false).ConfigureAwait(false);
                // A null BalanceDelta counts as 0, so the reward operation starts only for a
                // strictly positive delta on an updated user.
                if (addsReward?.UpdatedUser != null && (addsReward.UpdatedUser.BalanceDelta ?? 0.0) > 0)
                {
                    await _parentController.Operation.Context.StartChildOperation<RewardAddVideoOperation>(addsReward).ConfigureAwait(false);
                }

                // While collections remain, the item stays so it can be watched again.
                if (!_videoAdsService.AreCollectionsLeft)
                {
                    await _parentController.RemoveItem(View, this, true);
                }
            }
            else
            {
                await _parentController.RemoveItem(View, this, true);
            }
            
            // OnClosed runs on every path that does not throw, after any removal.
            OnClosed();
        }
        
        /// <summary>
        /// A missing RewardCoins value is shown as 0.
        /// </summary>
        public void FillGCoins()
        {
            var coins = _videoAdsService.RewardCoins ?? 0.0;
            View.SetAmountsGCoins(coins);
        }
    }
}
