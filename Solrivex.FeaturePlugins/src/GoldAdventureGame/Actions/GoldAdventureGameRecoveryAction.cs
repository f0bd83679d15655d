/*
 * Reconciles the gold adventure state when a login or relogin flow runs, holding the service's
 * refresh semaphore the whole time. It starts downloading the feature's machine if it isn't ready,
 * then uses the stored state to restart the campaign, start a new round or collect a pending round
 * reward. It also raises the end-popup flag when a stored end time falls inside a configured
 * window. The outcome is exposed through GetNextAction as a board action, a reward action or null,
 * so it is only meaningful after Execute has finished.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Downloading;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.FeaturePlugins.GoldAdventureGame.Services;
using Solrivex.Features.Common;
using Solrivex.Network.Api.BoardGame.Dto;
using MetroLog;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.Actions
{
    [FlowAction("goldAdventureGame.recovery")]
    internal class GoldAdventureGameRecoveryAction : IFlowAction, INextActionProvider
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<GoldAdventureGameRecoveryAction>();
        
        private readonly IGoldAdventureGameService _goldAdventureGameService;
        private readonly IMachineController _machineController;
        private readonly IMachineDownloader _machineDownloader;
        private readonly ILobbyArenaHolder _lobbyArenaHolder;
        private readonly IUnplayedFeaturesHolder _unplayedFeaturesHolder;
        private readonly IAnalyticsService _analytics;
        private readonly IAppState _appState;
        private readonly IStoredProperties _storedProperties;
        private readonly IClientProperties _clientProperties;
        
        /// <summary>
        /// Stays null unless Execute picks a board or reward action; it is only ever assigned,
        /// never cleared.
        /// </summary>
        private IFlowAction _nextAction;

        public GoldAdventureGameRecoveryAction(IGoldAdventureGameService goldAdventureGameService,
            IMachineController machineController, IMachineDownloader machineDownloader, 
            ILobbyArenaHolder lobbyArenaHolder, IUnplayedFeaturesHolder unplayedFeaturesHolder,
            IAnalyticsService analytics, IAppState appState, IStoredProperties storedProperties,
            IClientProperties clientProperties)
        {
            _goldAdventureGameService = goldAdventureGameService;
            _machineController = machineController;
            _machineDownloader = machineDownloader;
            _lobbyArenaHolder = lobbyArenaHolder;
            _unplayedFeaturesHolder = unplayedFeaturesHolder;
            _analytics = analytics;
            _appState = appState;
            _storedProperties = storedProperties;
            _clientProperties = clientProperties;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            // Serializes this recovery with any other code that waits on RefreshStateSemaphore;
            // the finally below releases it on every exit path, including the early return.
            await _goldAdventureGameService.RefreshStateSemaphore.WaitAsync().ConfigureAwait(false);

            try
            {
                // Non-null only when a pending round reward was collected below; together with
                // unplayed prize spins it decides whether the reward action follows.
                var reward = (BoardGameRewardDTO)null;
                
                // With the feature disabled the state handling is skipped, but the end-popup
                // window and the prize-spin check below still run.
                if (_goldAdventureGameService.Enabled)
                {
                    try
                    {
                        // The machine is looked up by the string "10096", while
                        // HasUnplayedPrizeSpins matches the number 10096, so both must change
                        // together.
                        var machineForFeature = _lobbyArenaHolder.GetMachineById("10096");

                        if (!_machineController.IsGameReady(machineForFeature))
                        {
                            _machineDownloader.DownloadMachine(machineForFeature, DownloadPriority.High);
                        }

                        var state = _goldAdventureGameService.State;
                        
                        // Case one, the round is already rewarded: it acts only when no prize
                        // spins on that machine remain unplayed, otherwise it falls through to the
                        // reward action.
                        if (state?.Rewarded == true)
                        {
                            if (!HasUnplayedPrizeSpins())
                            {
                                // RoundNumber 3 restarts the campaign and flags both round and
                                // adventure completed; any other number, e.g. 2, only starts a new
                                // round and flags the round completed.
                                if (state.Map.RoundNumber == 3)
                                {
                                    state = await _goldAdventureGameService.RestartCampaign().ConfigureAwait(false);
                                    
                                    // If RestartCampaign returns null, no flags are set and no
                                    // next action is chosen.
                                    if (state != null)
                                    {
                                        _goldAdventureGameService.RoundCompleted = true;
                                        _goldAdventureGameService.AdventureCompleted = true;
                                        _nextAction = new GoldAdventureGameShowBoardAction(_goldAdventureGameService);
                                    }
                                }
                                else
                                {
                                    await _goldAdventureGameService.StartNewRound().ConfigureAwait(false);
                                    _goldAdventureGameService.RoundCompleted = true;
                                }

                                // Returning here skips the end-popup and reward checks; the outer
                                // finally still releases the semaphore.
                                return;
                            }
                        }
                        else if (state?.Started == true && state.Position == -1 && state.Rewarded != true)
                        {
                            reward = await _goldAdventureGameService.CollectRoundReward().ConfigureAwait(false);
                        }
                    }
                    catch (Exception e)
                    {
                        Log.Error("Error on recovery", e);
                        _analytics.LogException(e);
                    }
                }

                // The stored end time counts only when there is no campaign state; a missing or
                // unparseable value makes TryParse fail and skips the flag.
                if (_goldAdventureGameService.State == null && 
                    DateTime.TryParse(_storedProperties.GetClientProperty<string>("goldAdventureGame.campaignEndPopupTimeProperty", ""), out var endTime))
                {
                    // The window opens at the end time and lasts the configured hours, 24 by
                    // default: an end time of 10:00 qualifies from 10:00 until 10:00 the next day.
                    if (endTime <= DateTime.UtcNow && endTime.AddHours(_clientProperties.Get<int>("goldAdventureGame.endCrmPopupAvailableHours", 24)) >=
                        DateTime.UtcNow)
                    {
                        _goldAdventureGameService.NeedToShowEndCrmPopup = true;
                    }
                }
                
                // Reached only when there was no early return, so this never replaces a board
                // action picked in the same run.
                if (HasUnplayedPrizeSpins() || reward != null)
                {
                    _goldAdventureGameService.PrizeSpinsIsAboutToStart = true;
                    _nextAction = new GoldAdventureGameRewardAction(_goldAdventureGameService, _appState);
                }
            }
            finally
            {
                _goldAdventureGameService.RefreshStateSemaphore.Release();
            }
        }

        /// <summary>
        /// A null UnfinishedFsBonuses list counts as none; otherwise any entry for machine 10096
        /// counts.
        /// </summary>
        private bool HasUnplayedPrizeSpins()
        {
            return _unplayedFeaturesHolder.UnfinishedFsBonuses != null
                   && _unplayedFeaturesHolder.UnfinishedFsBonuses.Any(item => item.MachineId == 10096);
        }
        
        /// <summary>
        /// Returns the action chosen by the last Execute, or null when none was chosen.
        /// </summary>
        public IFlowAction GetNextAction()
        {
            return _nextAction;
        }
    }
}
