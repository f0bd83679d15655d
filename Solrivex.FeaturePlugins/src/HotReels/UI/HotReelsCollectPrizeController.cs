using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;
using Solrivex.Features.CelebrateWithFriends;
using Solrivex.FeaturePlugins.HotReels.ClientEvents;
using Solrivex.Network.Api.CrmCampaign.Dto;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.HotReels.UI
{
    /// <summary>
    /// Shows the prize of the finished campaign: the round reached, the free spins won and the
    /// collected items; OK or close ends the popup.
    /// </summary>
    public class HotReelsCollectPrizeController : OperationControllerBase<HotReelsCollectPrizeOperation, HotReelsCollectPrizeView>
    {
        private readonly IHotReelsClientEvents _hotReelsClientEvents;
        private readonly ICelebrateWithFriendsService _celebrateWithFriendsService;
        private CRMCampaignStateResponse _state;
        private CRMRoundRewardResponse _reward;
        private List<Node> _collectibles = new List<Node>();

        public HotReelsCollectPrizeController(HotReelsCollectPrizeView view, HotReelsCollectPrizeOperation operation,
            IHotReelsClientEvents hotReelsClientEvents, ICelebrateWithFriendsService celebrateWithFriendsService) : base(view, operation)
        {
            _hotReelsClientEvents = hotReelsClientEvents;
            _celebrateWithFriendsService = celebrateWithFriendsService;
        }

        /// <summary>
        /// State and reward are null when no round was complete; the popup then only closes.
        /// </summary>
        public void SetupReward(CRMCampaignStateResponse state, CRMRoundRewardResponse reward, List<Node> collectibles)
        {
            _state = state;
            _reward = reward;
            _collectibles = collectibles ?? new List<Node>();
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            _hotReelsClientEvents.TrackHotReelsCollectPrizePopup(HotReelsCrmPopupEventValue.Displayed);
            SetupEventHandler(act => View.okBtnClicked += act, act => View.okBtnClicked -= act, Close);
            SetupEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, Close);
            View.ShareChb.Hidden = true;

            var lastTask = _state?.Tasks?.LastOrDefault();
            View.Modes.SendEvent("show_round_" + RoundIndex(_state));
            if (lastTask != null)
            {
                View.FsWinTxt.Text = NumberFormatter.Format(lastTask.Reward ?? 0, 0);
                View.ForFsTxt.Text = NumberFormatter.Format(lastTask.Goal ?? 0, 0);
            }

            foreach (var collectible in _collectibles.Where(c => c != null))
                View.BoosterHolder.AddChild(collectible);
            View.WinController.SendEvent(_collectibles.Any(c => c != null) ? "one_booster" : "fs");
        }

        /// <summary>
        /// The rounds are numbered from the goals reached: 0 for the first goal, up to 2.
        /// </summary>
        internal static int RoundIndex(CRMCampaignStateResponse state)
        {
            var reached = state?.Tasks?.Count(t => t.Progress >= t.Goal) ?? 0;
            return System.Math.Max(0, System.Math.Min(2, reached - 1));
        }

        private async Task Close()
        {
            if (Operation.IsCompleted)
                return;
            Operation.Complete(VoidType.Value);
            await CelebrateWithFriendsIfNeeded().ConfigureAwait(false);
        }

        /// <summary>
        /// A won prize may let friends be told; their gifts are then refreshed.
        /// </summary>
        public async Task CelebrateWithFriendsIfNeeded()
        {
            if (_reward != null && _celebrateWithFriendsService.SentNotificationsPossible())
                await _celebrateWithFriendsService.RefreshGifts(true, false).ConfigureAwait(false);
        }

        protected override void OnStop()
        {
            _hotReelsClientEvents.TrackHotReelsCollectPrizePopup(HotReelsCrmPopupEventValue.Closed);
            base.OnStop();
        }
    }
}
