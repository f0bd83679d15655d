/*
 * Three flow actions for the share sheet, each bound to a flow action name. Opening the share
 * sheet either completes the running game with a result that carries the ShareSheet lobby position
 * or, with no active machine, opens invites on the lobby controller. The reward action collects
 * the friend-joined reward and starts the reward operation only when it credited a positive
 * balance. The invitation action takes the user id saved by DeepLinkProcessor, clears it and
 * reports the inviter without waiting for the result.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Features.Common;
using Solrivex.Common;
using Solrivex.Features.ShareSheet.Services;
using Solrivex.Common.Analytics;
using Solrivex.Features.ShareSheet.UI;
using Solrivex.Features.HourlyBonus.Services;
using Solrivex.Common.Services;
using MetroLog;
using Solrivex.Features.ShareSheet.ClientEvents;

namespace Solrivex.Features.ShareSheet.Actions
{
    [FlowAction("share_sheet_open")]
    public class OpenShareSheetAction : IFlowAction
    {
        private readonly IAppState _appState;
        public OpenShareSheetAction(IAppState appState)
        {
            _appState = appState;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            var lobbyController = environment.Provide<ILobbyController>();
            // With an active machine the game is completed with a result that carries the
            // ShareSheet position, rather than opening invites over it.
            if (_appState.ActiveMachine != null)
            {
                _appState.CompleteGame(new BackToLobbyGameResult(LobbyPosition.ShareSheet));
            }
            else
            {
                await lobbyController.OpenInvites().ConfigureAwait(false);
            }
        }
    }
    

    [FlowAction("share_sheet_reward")]
    public class ShareSheetRewardAction : IFlowAction
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(ShareSheetRewardAction));

        private readonly IBonusService _bonusService;        
        private readonly IClientProperties _clientProperties;
        private readonly IShareSheetService _shareSheetService;        
        private readonly IAnalyticsService _analyticsService;
        
        public ShareSheetRewardAction(IBonusService bonusService,                
                IClientProperties clientProperties, 
            IShareSheetService shareSheetService, 
            IAnalyticsService analyticsService)
        {
            _bonusService = bonusService;            
            _clientProperties = clientProperties;
            _shareSheetService = shareSheetService;            
            _analyticsService = analyticsService;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            // Both the share sheet support check and the gifts flag must hold; the gifts flag
            // defaults to true when the property is absent.
            if (!_shareSheetService.ShareSheetSupported || !_clientProperties.Get("features.shareSheet.gifts.enabled", true))
            { 
                return;
            }

            try
            {
                var reward = await _bonusService.CollectMobileFriendJoinedGameReward().ConfigureAwait(false);
                // Each link from reward to user must be non-null and the balance delta above zero;
                // a delta of 0 starts no operation.
                if (reward?.User?.User != null && reward.User.BalanceDelta > 0)
                {
                    // The collected reward is passed on as the operation's argument.
                    await environment.Context.StartOperation<ShareSheetRewardOperation>(reward).ConfigureAwait(false);
                }
            }
            catch (System.Exception e)
            {
                // Errors are logged and reported to analytics, then swallowed, so Execute
                // completes normally.
                Log.Error("Error collecting ShareSheet invitation reward", e);
                _analyticsService.LogException(e);
            }
        }
    }

    [FlowAction("track_invitation")]
    public class TrackInvitationAction : IFlowAction
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(TrackInvitationAction));

        private readonly IBonusService _bonusService;
        private readonly IAnalyticsService _analyticsService;        
        private readonly IClientProperties _clientProperties;     
        private readonly IShareSheetClientEvents _shareSheetClientEvents;
        public TrackInvitationAction(IBonusService bonusService, IAnalyticsService analyticsService,
            IClientProperties clientProperties, IShareSheetClientEvents shareSheetClientEvents)
        {
            _bonusService = bonusService;
            _analyticsService = analyticsService;            
            _clientProperties = clientProperties;
            _shareSheetClientEvents = shareSheetClientEvents;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            // Only the gifts flag is checked here, not ShareSheetSupported, so tracking runs even
            // where the share sheet itself is not supported.
            if (!_clientProperties.Get("features.shareSheet.gifts.enabled", true))
            {
                return;
            }           

            var share = DeepLinkProcessor.SavedUser;

            if (share != null)
            {
                // Cleared as soon as it is read, so a saved value is consumed by one run even when
                // it does not parse as a long.
                DeepLinkProcessor.SavedUser = null;
                if (long.TryParse(share, out long userId))
                {
                    // Not awaited: Execute returns before the server call finishes, and errors are
                    // handled inside TrackInviterAsync.
                    TrackInviterAsync(userId);
                }
            }
        }

        /// <summary>
        /// Being async void it gives callers no task to observe, so its catch block is the only
        /// place its failures are handled.
        /// </summary>
        private async void TrackInviterAsync(long userId)
        {
            try
            {
                await _bonusService.InvitedUser(userId).ConfigureAwait(false);
                // The link-open event is sent only after the server call succeeds.
                _shareSheetClientEvents.LinkOpen(userId);
            }
            catch (System.Exception e)
            {
                Log.Error("Exception on tracking inviter", e);
                _analyticsService.LogException(e);
            }
        }
    }
}
