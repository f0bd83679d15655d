/*
 * Flow action "tournaments_end_promotion" handles a finished tournament once per tournament id. It
 * reads the last tournament state from the action params and skips an id it has already stored.
 * When the player's cup balance is below the joining minimum it starts the end popup. Otherwise it
 * stores a timestamp ten minutes ahead, which TournamentsTryToCollectLeaderBoardAction reads to
 * allow history fetches on back to lobby. It then records the id.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.Tournaments.Services;
using Solrivex.FeaturePlugins.Tournaments.UI;
using Solrivex.Network.Api.Tournament.Dto;
#pragma warning disable CS4014

namespace Solrivex.FeaturePlugins.Tournaments.Actions
{
    [FlowAction("tournaments_end_promotion")]
    public class TournamentsEndAction : IFlowAction
    {
        private const string LastStateParam = "last_state";
        private const string LastEndTournamentIdProperty = "tournaments.lastEndTournamentId";
        private const string HistoryCanBeShownOnBackToLobbyProperty = "tournaments.historyCanBeShownOnBackToLobby";
        private const double HistoryShowAfterMinutesFromEnd = 10d;

        private readonly FlowActionDescription _actionDescription;
        private readonly IStoredProperties _storedProperties;
        private readonly ITournamentsManager _featureManager;

        public TournamentsEndAction(FlowActionDescription actionDescription, IStoredProperties storedProperties, ITournamentsManager featureManager)
        {
            _actionDescription = actionDescription;
            _storedProperties = storedProperties;
            _featureManager = featureManager;
        }
        
        public async Task Execute(IExecutionEnvironment environment)
        {
            // The "as" cast gives null when the param is not a TournamentDto, and the action then
            // does nothing.
            var lastState = _actionDescription.Params[LastStateParam] as TournamentDto;
            if (lastState == null) return;
            var tournamentId = lastState.Tournament?.Id;
            
            var lastShownEndPopupId = _storedProperties.GetClientProperty(LastEndTournamentIdProperty, string.Empty);
            // An empty stored id never matches, so the first finished tournament always goes
            // through.
            if (!string.IsNullOrEmpty(lastShownEndPopupId) && lastShownEndPopupId == tournamentId)
            {
                return;
            }

            var balanceCups = lastState.Personal?.BalanceCups ?? 0;
            var minCupsToJoin = lastState.Tournament?.MinCupsToJoin ?? 0;
            var place = lastState.Place ?? 0;
           
            // Example: balance 40 with a minimum of 50 starts the popup, while balance 60 takes
            // the else branch. Missing values default to 0, and a minimum of 0 is never above a
            // balance of 0 or more, so those cases also take the else branch.
            if (balanceCups >= 0 && minCupsToJoin > balanceCups)
            {
                await environment.Context.StartOperation<TournamentsEndOperation>().ConfigureAwait(false);
            }
            else
            {
                // For example, ending at 12:00 UTC stores the Unix seconds for 12:10 UTC, as an
                // invariant-free ToString of a long.
                var dateTimeUtc = DateTimeOffset.UtcNow;
                var newDateTime = dateTimeUtc.AddMinutes(HistoryShowAfterMinutesFromEnd);
                var unixTimestamp = newDateTime.ToUnixTimeSeconds();
                await _storedProperties.SaveProperty(HistoryCanBeShownOnBackToLobbyProperty,
                    unixTimestamp.ToString());
            }
            
            // Runs after either branch and after the awaited popup, so an exception before this
            // point leaves the id unsaved and the action runs again next time.
            await _storedProperties.SaveProperty(LastEndTournamentIdProperty, tournamentId);
        }
    }
}
