/*
 * Finishes a gold adventure round by advancing the game state through the game service, then sends
 * the player on. It reads the service's State and TimeToEnd, which are shared state. It restarts
 * the campaign after the final round or starts the next one, and raises the service's completion
 * flags. Any exception falls back to Refresh. Afterwards, a non-empty CompletedGameId leads to a
 * flow that starts a machine. Otherwise the game completes back to the lobby, and the board
 * reopens while time remains. The back key is swallowed while this runs.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Facebook.Common;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.GoldAdventureGame.Services;
using Solrivex.Features.Common;
using Solrivex.Features.Common.UI;
using Solrivex.Features.CelebrateWithFriends;
using Solrivex.Network.Api.BoardGame.Dto;
using MetroLog;

namespace Solrivex.FeaturePlugins.GoldAdventureGame
{
    public class GoldAdventureGameEndRoundOperation : AsyncOperationBase, IBackHandler
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<GoldAdventureGameEndRoundOperation>();

        private readonly IAppState _appState;
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly IGoldAdventureGameService _goldAdventureGameService;
        private readonly ITopPanelController _topPanelController;
        private readonly ICelebrateWithFriendsService _celebrateWithFriendsService;

        public GoldAdventureGameEndRoundOperation(
            ITopPanelController topPanelController,
            IOperationContext context,
            IAppState appState,
            IFlowCoordinator flowCoordinator,
            IGoldAdventureGameService goldAdventureGameService,
            ICelebrateWithFriendsService celebrateWithFriendsService)
            : base(context)
        {
            _appState = appState;
            _flowCoordinator = flowCoordinator;
            _goldAdventureGameService = goldAdventureGameService;
            _topPanelController = topPanelController;
            _celebrateWithFriendsService = celebrateWithFriendsService;
        }

        protected override async Task InternalExecute()
        {
            // Computed before any service calls. The back-to-lobby result then returns the player
            // to the room they came from, either the high roller room or the games lobby.
            var lobbyPosition = _topPanelController.IsHighRollerRoom ? LobbyPosition.HighRollersRoom : LobbyPosition.Games;
            try
            {
                BoardGameStateDTO state = _goldAdventureGameService.State;
                if (state != null)
                {
                    // Rounds only advance while the campaign has time left. With zero or negative
                    // seconds remaining, the state is just refreshed from the server.
                    if (_goldAdventureGameService.TimeToEnd.TotalSeconds > 0)
                    {
                        if (state.Map.RoundNumber == 3) // последний раунд
                        {
                            await _goldAdventureGameService.RestartCampaign().ConfigureAwait(false);
                            // The flags are set after the awaited call. If that call throws, they
                            // stay unset and control jumps to the catch.
                            _goldAdventureGameService.RoundCompleted = true;
                            _goldAdventureGameService.AdventureCompleted = true;
                            // Gifts for friends are refreshed only after the whole adventure is
                            // finished, not after every round.
                            await CelebrateWithFriendsIfNeeded().ConfigureAwait(false);
                        }
                        else
                        {
                            await _goldAdventureGameService.StartNewRound().ConfigureAwait(false);
                            _goldAdventureGameService.RoundCompleted = true;
                        }
                    }
                    else
                    {
                        await _goldAdventureGameService.Refresh().ConfigureAwait(false);
                    }
                }
            }
            catch (Exception e)
            {
                // Refresh runs before logging. If Refresh throws, that new exception leaves the
                // method, and the first one is never logged.
                await _goldAdventureGameService.Refresh().ConfigureAwait(false);
                Log.Error("Exception during start new round", e);
            }

            //If gameId was sent fom backend. We should start machine and start GoldAdventureEndRound flow, otherwise just back to gold adventure
            if (string.IsNullOrEmpty(_goldAdventureGameService.CompletedGameId))
            {
                _appState.CompleteGame(new BackToLobbyGameResult(lobbyPosition));

                // State and TimeToEnd are read again here because the calls above may have
                // replaced them. The board flow opens only for a campaign that is still running.
                if (_goldAdventureGameService.State != null && _goldAdventureGameService.TimeToEnd.TotalSeconds > 0)
                    _flowCoordinator.StartFlow(new FlowDescription(GoldAdventureGameConstants.Actions.BoardGame,
                        new FlowActionDescription(GoldAdventureGameConstants.Actions.BoardGame)));
            }
            else
            {
                // In this branch the app state is not completed. The flow receives the game id as
                // its argument and a NeedRestart flag set to true.
                _flowCoordinator.StartFlow(new FlowDescription("GoldAdventureEndRound",
                        new FlowActionDescription("StartMachine", null, _goldAdventureGameService.CompletedGameId, new Dictionary<string, object> { {"NeedRestart", true} })));
            }
        }

        /// <summary>
        /// Skips the refresh when the service reports that notifications cannot be sent. The two
        /// flag values are passed through unchanged.
        /// </summary>
        public async Task CelebrateWithFriendsIfNeeded()
        {
            if (_celebrateWithFriendsService.SentNotificationsPossible())
            {
                await _celebrateWithFriendsService.RefreshGifts(true, false).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Returning true marks the back key as handled, so the player cannot leave while the round
        /// is ending.
        /// </summary>
        public bool HandleBackKey()
        {
            return true;
        }
    }
}
