/*
 * Lobby mode that shows the share sheet. Setup creates the sheet view on the game's context and
 * sends both the share and invite buttons to one share action. Enter starts in the share state
 * and, behind a spinner, may switch to the invite state with a reward amount. It then logs the
 * display and switches the lobby view. Enter always returns true, even when the reward lookup
 * fails.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.HourlyBonus.Services;
using MetroLog;
using Pulse;
using Pulse.Scene;
using System;
using System.Threading.Tasks;
using Solrivex.Features.ShareSheet.Services;
using Solrivex.Features.ShareSheet.ClientEvents;

namespace Solrivex.Lobby.Lobby.Modes.ShareSheet
{
    public class ShareSheetMode : ControllerMode<LobbyController, LobbyView, ShowLobbyOperation>
    {
        private readonly IClientProperties _clientProperties;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IShareSheetService _shareSheetService;
        private readonly IShareSheetClientEvents _shareSheetClientEvents;
        private readonly IBonusService _bonusService;

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<ShareSheetMode>();

        public ShareSheetMode(LobbyController controller, IClientProperties clientProperties, IUserInfoHolder userInfoHolder, IShareSheetService shareSheetService, IShareSheetClientEvents shareSheetClientEvents, IBonusService bonusService) : base(controller)
        {
            _clientProperties = clientProperties;
            _userInfoHolder = userInfoHolder;
            _shareSheetService = shareSheetService;
            _shareSheetClientEvents = shareSheetClientEvents;
            _bonusService = bonusService;
        }

        public override void Setup()
        {
            Log.Info("Setup");
            // The view is created through the context marshaller before any handler is attached,
            // because both subscriptions below reach into View.ShareSheetView.
            ContextMarshaller.Marshal(View.Game,
                () =>
                {
                    View.CreateShareSheetViewIfNeeded();
                });

            SetupEventHandler(
                act => View.ShareSheetView.ShareBtnClicked += act,
                act => View.ShareSheetView.ShareBtnClicked -= act,
                ShareClicked,
                false);

            // Invite and share clicks run the same handler, so both start a share with the
            // ShareSheet initiator.
            SetupEventHandler(
                act => View.ShareSheetView.InviteBtnClicked += act,
                act => View.ShareSheetView.InviteBtnClicked -= act,
                ShareClicked,
                false);

            // Base setup runs only after this mode's view and handlers are in place.
            base.Setup();
        }
        private async Task ShareClicked()
        {
            // The spinning section stays active for the whole share call and ends when the using
            // block is disposed.
            using (Operation.Context.ViewContext.SpinningSection())
            {
                await _shareSheetService.Share(SharingInitiator.ShareSheet).ConfigureAwait(true);
            }
        }

        public override async Task<bool> Enter()
        {
            Log.Info("Enter mode");
            // The share state is set before the reward lookup, so it remains if the lookup fails
            // or returns no reward.
            View.ShareSheetView.InviteStates_share_Sync(true);

            using (Operation.Context.ViewContext.SpinningSection())
            {
                // The gift reward lookup runs only when the client property is true; a missing
                // property counts as true.
                if(_clientProperties.Get<bool>("features.shareSheet.gifts.enabled", true))
                {
                    try
                    {
                        var reward = await _bonusService.GetMobileFriendJoinedGameReward().ConfigureAwait(false);
                        // The invite state and reward text appear only for a positive per-user
                        // bonus. A null reward, null reward info, or a bonus of 0 or below leaves
                        // the share state.
                        if (reward?.RewardInfo != null && reward.RewardInfo.PerUserBonus.GetValueOrDefault() > 0)
                        {
                            View.ShareSheetView.InviteRewardText.Text = NumberFormatter.Format(reward.RewardInfo.PerUserBonus.GetValueOrDefault(), 2);
                            View.ShareSheetView.InviteStates_invite_Sync(true);
                        }
                    }
                    catch (Exception)
                    { }
                }
                _shareSheetClientEvents.ShareSheetDisplayed();
                View.ShareSheetMode();
            }

            return true;
        }
    }
}
