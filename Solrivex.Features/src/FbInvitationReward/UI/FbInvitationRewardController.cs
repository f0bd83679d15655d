/*
 * Runs the popup that pays out a reward for friends who joined. The operation passes the reward in
 * through SetReward before initialization. On initialization the controller wires view events,
 * builds one JoinedFriendModel per joined user and resolves their avatars. It awaits only the
 * first friend's avatar, gives the others whatever is cached at that moment, and leaves the popup
 * to fill in the rest later. Collect and close both complete the owning operation, and OnStart and
 * OnStop report display and closing to analytics.
 */
namespace Solrivex.Features.FbInvitationReward.UI
{
    using System.Linq;
    using System.Threading.Tasks;
    using Solrivex.Common.Analytics;
    using Solrivex.Common.Analytics.ClientEventsTracking.Events.Lobby;
    using Solrivex.Common.Controllers;
    using Solrivex.Common.Downloading;
    using Solrivex.Common.Downloading.Icons;
    using Solrivex.Common.Scroll;
    using Solrivex.Common.Services;
    using Solrivex.Common.Util;
    using Solrivex.Common.View;
    using Solrivex.Features.Avatars;
    using Solrivex.Features.Common.UI.Common;
    using Solrivex.Network.Api.Bonus.Dto;
    using Solrivex.Network.Api.Common.Dto;

    public class FbInvitationRewardController : OperationControllerBase<FbInvitationRewardOperation, FbInvitationRewardPopup>, IChildViewProvider<JoinedFriendItemView>
    {
        private readonly IBalanceUpdater _balanceUpdater;
        private readonly IViewFactory _viewFactory;
        private readonly IAnalyticsService _analytics;
        private readonly IUserAvatarSceneProvider _userAvatarSceneProvider;
        private readonly IDownloadTaskCreator _downloadTaskCreator;

        /// <summary>
        /// Written by SetReward, which the operation calls before OnInitializeAsync reads these
        /// fields.
        /// </summary>
        private CollectFriendJoinedGameRewardDTO _reward;
        private int _realTierIndex;
        private double _benefit;

        public FbInvitationRewardController(
            FbInvitationRewardPopup view,
            FbInvitationRewardOperation operation,
            IBalanceUpdater balanceUpdater,
            IViewFactory viewFactory,
            IUserAvatarSceneProvider userAvatarSceneProvider,
            IDownloadTaskCreator downloadTaskCreator,
            IAnalyticsService analytics) : base(view, operation)
        {
            _balanceUpdater = balanceUpdater;
            _analytics = analytics;
            _viewFactory = viewFactory;
            _userAvatarSceneProvider = userAvatarSceneProvider;
            _downloadTaskCreator = downloadTaskCreator;
        }

        protected override async Task OnInitializeAsync()
        {
            View.CollectBtnClicked += CollectClicked;
            View.CloseBtnClicked += CloseClicked;
            View.ScrollingLeftBtnClicked += OnBackClicked;
            View.ScrollingRightBtnClicked += OnNextClicked;

            View.SetReward(_reward, _realTierIndex, _benefit);

            // Splits the total balance delta evenly among joined users and divides it by the
            // benefit multiplier, giving each friend's share before the multiplier. For example, a
            // delta of 600 across 3 users with benefit 2 gives 100. A null delta counts as 0.
            var rewardPerUser = System.Math.Round(((double)(_reward.User.BalanceDelta ?? 0)) / _reward.JoinedUsers.Count / _benefit);
            var models = _reward.JoinedUsers.Select(user => new JoinedFriendModel(user, rewardPerUser)).ToList();
            // Downloads for all friends start up front, so later TryGetIconNode calls, here and in
            // the popup's polling, can find cached textures.
            foreach (var friend in models)
            {
                _userAvatarSceneProvider.StartDownloadingIcon(friend.Id, View.AvatarSize);
            }

            // The user's Avatar string is passed as avatarId, so a numeric value selects a custom
            // avatar. Because userId is null, the standalone branch yields no node.
            var textureNode = await _userAvatarSceneProvider.GetIconNode(models[0].Id, null, View.AvatarSize, null, models[0].User?.Avatar).ConfigureAwait(false);
            if (textureNode != null)
            {
                // A null result leaves the model's icon as it was.
                models[0].Icon = textureNode;
            }

            // Non-blocking lookups: friends whose icons are not ready keep a null Icon, and the
            // popup's Update retries them.
            foreach (var friend in models.Skip(1))
            {
                friend.Icon = _userAvatarSceneProvider.TryGetIconNode(friend.Id, null, View.AvatarSize, friend.User?.Avatar);
            }

            // SetupModels must run before InitData, because InitData relies on the first-user
            // choice and the scroll table that SetupModels creates.
            View.SetupModels(models);
            View.InitData();
        }

        private void CloseClicked()
        {
            Operation.Complete(VoidType.Value);
        }

        public void SetReward(CollectFriendJoinedGameRewardDTO reward, int realTierIndex, double benefit)
        {
            _realTierIndex = realTierIndex;
            _benefit = benefit;
            _reward = reward;
        }

        protected override void OnStart()
        {
            base.OnStart();
            _analytics.TrackEvent(new FbInvitationRewardEvent(FBInvitationRewardValue.Displayed), false, false);
        }

        protected override void OnStop()
        {
            base.OnStop();
            View.CollectBtnClicked -= CollectClicked;
            View.CloseBtnClicked -= CloseClicked;
            View.ScrollingLeftBtnClicked -= OnBackClicked;
            View.ScrollingRightBtnClicked -= OnNextClicked;
            _analytics.TrackEvent(new FbInvitationRewardEvent(FBInvitationRewardValue.Closed), false, false);
        }

        /// <summary>
        /// The handler unsubscribes itself first, so repeated taps collect only once. The operation
        /// completes 800 ms after the coin update starts.
        /// </summary>
        private async void CollectClicked()
        {
            View.CollectBtnClicked -= CollectClicked;
            _balanceUpdater.ResumeUpdateWithCoin(View.CollectPosition, CoinType.Spiral);
            _analytics.TrackEvent(new FbInvitationRewardEvent(FBInvitationRewardValue.Collected), false, false);
            await Task.Delay(800).ConfigureAwait(false);
            Operation.Complete(VoidType.Value);
        }

        private void OnBackClicked()
        {
            // Moves one page left; the popup ignores moves before the first page or past the last
            // one.
            View.ScrollDirection(-1);
        }

        private void OnNextClicked()
        {
            View.ScrollDirection(1);
        }

        public JoinedFriendItemView CreateChildView()
        {
            return CreateItemView();
        }

        private JoinedFriendItemView CreateItemView()
        {
            var itemView = _viewFactory.CreateView<JoinedFriendItemView>();
            View.AddOwnerhip(itemView);

            return itemView;
        }

        /// <summary>
        /// Casts the model to JoinedFriendModel and sets the model's Size to the popup's avatar
        /// size as a side effect.
        /// </summary>
        protected DownloadTask CreateDownloadTask(IconModelBase model)
        {
            var friendModel = (JoinedFriendModel)model;
            model.Size = View.AvatarSize;
            return _downloadTaskCreator.GetAvatarBySocialIdTask(friendModel.User.SocialId, View.AvatarSize);
        }
    }
}
