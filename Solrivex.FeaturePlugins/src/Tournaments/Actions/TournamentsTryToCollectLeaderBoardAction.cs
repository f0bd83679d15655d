/*
 * Flow action "tournaments.tryToCollectAction" collects rewards for tournament history entries not
 * marked as rewarded. It runs only when the manager is enabled and, on the back-to-lobby trigger,
 * only inside the time window that TournamentsEndAction stores. For each unrewarded entry in turn
 * it asks the manager to collect, then shows the over popup, the crediting popup or nothing. After
 * the loop it reruns the compensations init, resumes balance updates and shows the inbox on the
 * top buttons.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.Features.Common;
using Solrivex.Features.Compensations.Initialization;
using Solrivex.Features.Triggers.Services;
using Solrivex.FeaturePlugins.Tournaments.Services;
using Solrivex.FeaturePlugins.Tournaments.UI;
using Solrivex.Network.Api.Tournament.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.Tournaments.Actions
{
    [FlowAction("tournaments.tryToCollectAction")]
    public class TournamentsTryToCollectLeaderBoardAction: IFlowAction
    {
        private const string HistoryCanBeShownOnBackToLobbyProperty = "tournaments.historyCanBeShownOnBackToLobby";

        private readonly FlowActionDescription _flowActionDescription;
        private readonly ITournamentsManager _featureManager;
        private readonly IBalanceUpdater _balanceUpdater;
        private readonly ITopButtonsProvider _topButtonsProvider;
        private readonly IStoredProperties _storedProperties;

        public TournamentsTryToCollectLeaderBoardAction(FlowActionDescription flowActionDescription, ITournamentsManager featureManager, IBalanceUpdater balanceUpdater, ITopButtonsProvider topButtonsProvider, IStoredProperties storedProperties)
        {
            _flowActionDescription = flowActionDescription;
            _featureManager = featureManager;
            _balanceUpdater = balanceUpdater;
            _topButtonsProvider = topButtonsProvider;
            _storedProperties = storedProperties;
        }
        
        public async Task Execute(IExecutionEnvironment environment)
        {
            if(!_featureManager.Enabled) return;
            if(!CanGetHistory()) return;
            
            var history = await _featureManager.GetTournamentHistory().ConfigureAwait(false);
            if(history?.Items == null || history.Items.Count == 0)  return;

            // A Rewarded value of null counts as not rewarded.
            var notRewardedHistories = history.Items.Where(p => p.Rewarded != true).ToList();
            if (notRewardedHistories.Count == 0) return;
            
            foreach (var historyItem in notRewardedHistories)
            {
                // Entries are handled one at a time; each collect and its popup finish before the
                // next entry starts.
                await TryToCollectTournamentReward(environment, historyItem);
            }

            // Reached only when at least one unrewarded entry exists; the earlier returns skip
            // ResumeUpdate and DisplayInbox.
            await environment.Context.StartOperation<InitCompensationsOperation>().ConfigureAwait(false);
            
            _balanceUpdater.ResumeUpdate();
            _topButtonsProvider.TopButtons?.DisplayInbox();
        }

        private async Task TryToCollectTournamentReward(IExecutionEnvironment environment, UserTournamentHistoryDto historyItem)
        {
            if (historyItem.Rewarded == true) return;
            // Missing ids become 0 before the collect request.
            var campaignId = historyItem.CampaignId ?? 0;
            var configId = historyItem.ConfigId ?? 0;
            
            var tournamentReward = await _featureManager.CollectTournamentReward(campaignId, configId).ConfigureAwait(false);
            // A null reward skips this entry without any popup.
            if (tournamentReward == null) return;

            var tournamentHistory = tournamentReward.UserTournamentHistory;
            var isPopupHaveToBeShown = tournamentHistory.CollectRewardWithPopup == true;
            
            var tournamentPrize = tournamentHistory.Prize;
            // A prize counts only when the prize object exists, its Prize value is above 0 and its
            // Place is set; a Prize of 0 therefore leads to the over popup.
            var playerHasPrize = tournamentPrize != null && tournamentPrize.Prize > 0 && tournamentPrize.Place != null;

            // With no prize the over popup shows whatever the popup flag says. With a prize and
            // the flag true, the crediting popup receives the reward. With a prize and the flag
            // not true, nothing is shown.
            if (!playerHasPrize)
            {
                await environment.Context.StartOperation<TournamentsOverOperation>().ConfigureAwait(false);
            }
            else if (isPopupHaveToBeShown)
            {
                await environment.Context.StartOperation<TournamentsCreditingOperation>(tournamentReward).ConfigureAwait(false);
            }
        }
        
        private bool CanGetHistory()
        {
            // Any subtype other than back-to-lobby may always fetch history.
            if (_flowActionDescription.SubType != Trigger.BackToLobby.GetDescription()) return true;

            var timedGetHistoryUntil = _storedProperties.GetClientProperty(HistoryCanBeShownOnBackToLobbyProperty, string.Empty);
            // With no stored timestamp, back to lobby never fetches history.
            if (string.IsNullOrEmpty(timedGetHistoryUntil)) return false;

            // A failed parse leaves 0, which is below the current time and so returns false.
            // Otherwise fetching is allowed until the stored moment, e.g. up to ten minutes after
            // TournamentsEndAction saved it.
            long.TryParse(timedGetHistoryUntil, NumberStyles.Any, NumberFormatInfo.InvariantInfo, out var unixTimestamp);
            return unixTimestamp >= DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        }
    }
}
