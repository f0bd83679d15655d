/*
 * Controller for the HRR leaderboard reward popup. On initialization it shows the prize from the
 * operation's reward, loads the local profile to fetch the user's avatar, and switches the popup
 * and button states by rank before showing the popup. Collecting calls the contest service,
 * updates user info from the reply, starts a spiral coin fly from the OK button and completes the
 * operation. Client events record display, the collect click and close.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.Avatars;
using Solrivex.Features.Contests.ClientEvents;
using Solrivex.Features.Contests.Network;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.Features.Contests.UI
{
    public class HrrContestLeaderBoardRewardPopupController : OperationControllerBase<HrrContestLeaderBoardRewardPopupOperation, HrrContestLeaderBoardRewardPopupView>
    {
        private readonly IContestClientEvents _contestClientEvents;
        private readonly IContestService _contestService;
        private readonly IProfileService _profileService;
        private readonly IUserAvatarSceneProvider _userAvatarSceneProvider;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IBalanceUpdater _balanceUpdater;

        private Solrivex.Network.Api.UserService.Dto.UserLocalProfileResponse _profileResponse;

        private bool _collectInProgress;

        public HrrContestLeaderBoardRewardPopupController(HrrContestLeaderBoardRewardPopupView view, HrrContestLeaderBoardRewardPopupOperation operation,
            IContestClientEvents contestClientEvents, IContestService contestService,
            IProfileService profileService,  IUserAvatarSceneProvider userAvatarSceneProvider,
            IUserInfoHolder userInfoHolder, IBalanceUpdater balanceUpdater) : base(view, operation)
        {
            _contestClientEvents = contestClientEvents;
            _contestService = contestService;
            _profileService = profileService;
            _userAvatarSceneProvider = userAvatarSceneProvider;
            _userInfoHolder = userInfoHolder;
            _balanceUpdater = balanceUpdater;
        }

        protected override async Task OnInitializeAsync()
        {
            await base.OnInitializeAsync().ConfigureAwait(false);
            SetupEventHandler(act => View.okBtnClicked += act, act => View.okBtnClicked -= act, OnCollectButtonClicked, false);

            // A missing rank becomes 0, which gives the state event popupType_place_0 below.
            int place = Operation.LeaderBoardReward.Rank.GetValueOrDefault();

            View.PrizeTxt.Text = NumberFormatter.Format(Operation.LeaderBoardReward.PrizeInCoins.GetValueOrDefault(), 2);
            // The profile must load before LoadAvatar, which reads its AvatarId.
            _profileResponse = await _profileService.GetLocalUserProfile().ConfigureAwait(false);

            await LoadAvatar().ConfigureAwait(false);

            // State events are sent on the game context. Place 1 gets button state place_1, and
            // any other rank (for example 3) gets place_2, while the popup type uses the raw rank,
            // as in popupType_place_3.
            ContextMarshaller.MarshalAsync(View.Game, () =>
            {
                string stateMachineAction = $"popupType_place_{place}";
                View.PopupType.StateMachine.SendEvent(new ParamEvent<string>(stateMachineAction));
                View.BtnStates.StateMachine.SendEvent(new ParamEvent<string>(place == 1 ? "place_1" : "place_2"));
            });

            View.Modes_show();
        }

        private async Task LoadAvatar()
        {
            // A null AvatarId passes null as the avatar id.
            Node avatar = await _userAvatarSceneProvider.GetIconNode(_userInfoHolder.User.SocialId,
                _userInfoHolder.User.UserId,
                View.AvatarSize, avatarId: _profileResponse.AvatarId?.ToString()).ConfigureAwait(false);

            View.SetAvatar(avatar);
        }

        public async Task OnCollectButtonClicked()
        {
            // Guards against double taps. The flag is never reset, so this popup can request
            // collection only once.
            if (_collectInProgress)
            {
                return;
            }

            _collectInProgress = true;

            _contestClientEvents.HrrLeaderBoardRewardPopup(HrrContestLeaderBoardRewardPopupEventValue.CollectClicked);
            Solrivex.Network.Api.Common.Dto.UpdatedUserDTO updatedUser = await _contestService.CollectHrrLeaderBoardReward().ConfigureAwait(false);

            // A null reply closes the popup without updating the user or flying coins, and no
            // Closed event is sent.
            if (updatedUser == null)
            {
                Operation.Complete(VoidType.Value);
                return;
            }

            // User info is refreshed from the reply before balance updates resume with the spiral
            // coin animation.
            await _userInfoHolder.UpdateUserInfoSafe(updatedUser.User).ConfigureAwait(false);

            Vector2D collectButtonPosition = View.OkBtn.GetNodeCenter();
            _balanceUpdater.ResumeUpdateWithCoin(collectButtonPosition, CoinType.Spiral);
            _contestClientEvents.HrrLeaderBoardRewardPopup(HrrContestLeaderBoardRewardPopupEventValue.Closed);

            Operation.Complete(VoidType.Value);
        }

        protected override void OnStart()
        {
            base.OnStart();
            // Displayed is logged at start, before any collect click can occur.
            _contestClientEvents.HrrLeaderBoardRewardPopup(HrrContestLeaderBoardRewardPopupEventValue.Displayed);
        }
    }
}
