/*
 * Runs after the end-challenge popup: it advances the chase and then either returns to the lobby
 * or restarts a machine. With no service state it leaves for the lobby at once and returns. With
 * time remaining, round 3 starts a new chase and any other round starts the next round; with no
 * time left it only refreshes. After any exception it refreshes, logs and sends the player to the
 * lobby, and the CompletedGameId check after the try block still runs.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.CloverChase.Services;
using Solrivex.Features.Common;
using MetroLog;

namespace Solrivex.FeaturePlugins.CloverChase.UI
{
    public class CloverChaseEndBonusOperation : AsyncOperationBase, IBackHandler
    {
        private readonly ICloverChaseService _cloverChaseService;
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly IAppState _appState;

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CloverChaseEndBonusOperation");

        public CloverChaseEndBonusOperation(IOperationContext context, IFlowCoordinator flowCoordinator, IAppState appState, ICloverChaseService cloverChaseService)
            : base(context)
        {
            _flowCoordinator = flowCoordinator;
            _appState = appState;
            _cloverChaseService = cloverChaseService;
        }


        protected override async Task InternalExecute()
        {
            try
            {
                if (_cloverChaseService.State == null)
                {
                    _appState.CompleteGame(new BackToLobbyGameResult());
                    return;
                }

                if (_cloverChaseService.TimeToEnd.TotalSeconds > 0)
                {
                    // Round 3 is handled as the last round. For example, round 2 with 10 seconds
                    // left calls StartNextRound, while round 3 with 10 seconds left calls
                    // StartCloverChase.
                    if (_cloverChaseService.State.RoundNumber == 3)
                    {
                        await _cloverChaseService.StartCloverChase().ConfigureAwait(false);
                    }
                    else
                    {
                        await _cloverChaseService.StartNextRound().ConfigureAwait(false);
                    }
                }
                else
                {
                    await _cloverChaseService.Refresh().ConfigureAwait(false);
                }
            }
            catch (Exception e)
            {
                await _cloverChaseService.Refresh().ConfigureAwait(false);
                Log.Error("Exception during start", e);
                _appState.CompleteGame(new BackToLobbyGameResult());
            }

            // A null or empty CompletedGameId sends the player to the lobby. Otherwise a
            // "CloverChaseReward" flow starts the machine with that game id and NeedRestart set to
            // true.
            if (String.IsNullOrEmpty(_cloverChaseService.CompletedGameId))
            {
                _appState.CompleteGame(new BackToLobbyGameResult());
            }
            else
            {
                _flowCoordinator.StartFlow(new FlowDescription("CloverChaseReward", new FlowActionDescription("StartMachine", null, _cloverChaseService.CompletedGameId, new Dictionary<string, object> { { "NeedRestart", true } })));
            }
        }
        
        /// <summary>
        /// Always returns true and takes no other action on the key.
        /// </summary>
        public bool HandleBackKey()
        {
            return true;
        }
    }
}
