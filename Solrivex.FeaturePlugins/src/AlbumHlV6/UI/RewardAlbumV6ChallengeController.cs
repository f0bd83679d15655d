using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Social;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.AlbumHlV6.ClientEvents;
using Solrivex.FeaturePlugins.AlbumHlV6.Services;
using Solrivex.Network.Api.Album.Dto;

namespace Solrivex.FeaturePlugins.AlbumHlV6.UI
{
    /// <summary>
    /// Pays the season reward for completing every album, with optional sharing on collect.
    /// </summary>
    public class RewardAlbumV6ChallengeController : OperationControllerBase<RewardAlbumV6ChallengeOperation, RewardAlbumV6ChallengePopup>
    {
        private readonly IAlbumV6ClientEvents _albumClientEvents;
        private readonly IBalanceUpdater _balanceUpdater;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly IAppSettings _appSettings;
        private readonly ISharingManager _sharingManager;
        private readonly IAlbumV6Manager _albumManager;
        private AlbumHLRewardDTO _reward;

        public RewardAlbumV6ChallengeController(RewardAlbumV6ChallengePopup view, RewardAlbumV6ChallengeOperation operation, IAlbumV6ClientEvents albumClientEvents, IBalanceUpdater balanceUpdater, IAuthorizationHolder authorizationHolder, IAppSettings appSettings, ISharingManager sharingManager, IAlbumV6Manager albumManager) : base(view, operation)
        {
            _albumClientEvents = albumClientEvents;
            _balanceUpdater = balanceUpdater;
            _authorizationHolder = authorizationHolder;
            _appSettings = appSettings;
            _sharingManager = sharingManager;
            _albumManager = albumManager;
        }

        /// <summary>
        /// Must run before the controller initializes, because OnInitialize reads the reward.
        /// </summary>
        public void SetupReward(AlbumHLRewardDTO reward)
        {
            _reward = reward;
        }

        protected override void OnInitialize()
        {
            _albumClientEvents.PopupEvent(AlbumV6PopupName.RewardChallenge, AlbumV6PopupEventValue.Displayed);
            View.PrizeTxt.Text = NumberFormatter.Format(_reward?.UpdatedUser?.BalanceDelta.GetValueOrDefault() ?? 0, 2);
            SetupEventHandler(h => View.collectBtnClicked += h, h => View.collectBtnClicked -= h, OnCollectClicked);

            // The share checkbox is offered only when sharing is enabled, the app is not
            // standalone, and the reward carries a gift token.
            if (_sharingManager.Enabled && !_authorizationHolder.IsStandAlone && !string.IsNullOrWhiteSpace(_reward?.GiftToken))
            {
                View.ShowSharingCheckbox(_sharingManager.DefaultCheckState);
            }
            else
            {
                View.ShareChb.Hidden = true;
            }

            View.Modes_show();
        }

        private async Task OnCollectClicked()
        {
            if (View.ShareChb.Down)
            {
                await ShareIfNeeded().ConfigureAwait(false);
            }
            _albumClientEvents.PopupEvent(AlbumV6PopupName.RewardChallenge, AlbumV6PopupEventValue.Collected);
            Operation.Complete(VoidType.Value);

            // Balance updates resume only after the operation completes.
            _balanceUpdater.ResumeUpdate(true);
        }

        /// <summary>
        /// Public so the back key path can share as well. It needs a gift token and the box to be
        /// checked, and checking it turns the sharing setting on.
        /// </summary>
        public async Task ShareIfNeeded()
        {
            if (!_authorizationHolder.IsStandAlone && _reward?.GiftToken != null && View.SharingChecked)
            {
                _appSettings.Sharing = true;
                _albumClientEvents.PopupEvent(AlbumV6PopupName.RewardChallenge, AlbumV6PopupEventValue.StartSharing);
                await _sharingManager.ShareAlbumHeadlineChallenge(_reward.GiftToken, _albumManager.State?.CampaignType, _reward.UpdatedUser?.BalanceDelta.GetValueOrDefault() ?? 0).ConfigureAwait(false);
            }
        }
    }
}
