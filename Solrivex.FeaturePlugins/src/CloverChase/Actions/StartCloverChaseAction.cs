/*
 * Flow action that starts or resumes Clover Chase and picks the next flow step. With the feature
 * enabled, it starts machine "10100"'s download if needed, refreshes the service and, once state
 * exists, begins loading the inbox reward resource. A reached round goal leads to
 * reward_clover_chase. An active campaign leads to clover_chase_info only when the action was
 * requested with the "showInfo" subtype. Otherwise, with state present, a new chase is started.
 * Any exception is logged and reported to analytics rather than propagated.
 */
using System;
using Solrivex.Common.Analytics;
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Features.InboxReward;
using Solrivex.FeaturePlugins.CloverChase.Inbox;
using Solrivex.FeaturePlugins.CloverChase.Services;
using MetroLog;

namespace Solrivex.FeaturePlugins.CloverChase.Actions
{
    [FlowAction("start_clover_chase")]
    public class StartCloverChaseAction : IFlowAction, INextActionDescriptionProvider
    {
        /// <summary>
        /// The description this action was invoked with; only its SubType is read.
        /// </summary>
        private readonly FlowActionDescription _actionDescription;
        private readonly ICloverChaseService _cloverChaseService;
        private readonly IMachineController _machineController;
        private readonly ILobbyArenaHolder _lobbyArenaHolder;
        private readonly IAnalyticsService _analytics;
        private readonly IInboxRewardResourceLoader _inboxRewardResourceLoader;
        private readonly CloverChaseInboxRewardUrlGetter _inboxRewardUrlGetter;

        /// <summary>
        /// Left null when no branch chooses a next step, including when an exception is caught.
        /// </summary>
        private FlowActionDescription _nextAction;

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("StartCloverChaseAction");

        public StartCloverChaseAction(
            FlowActionDescription actionDescription,
            ICloverChaseService cloverChaseService,
            IMachineController machineController,
            ILobbyArenaHolder lobbyArenaHolder,
            IAnalyticsService analytics,
            IInboxRewardResourceLoader inboxRewardResourceLoader,
            CloverChaseInboxRewardUrlGetter inboxRewardUrlGetter
        )
        {
            _actionDescription = actionDescription;
            _cloverChaseService = cloverChaseService;
            _machineController = machineController;
            _lobbyArenaHolder = lobbyArenaHolder;
            _analytics = analytics;
            _inboxRewardResourceLoader = inboxRewardResourceLoader;
            _inboxRewardUrlGetter = inboxRewardUrlGetter;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            if (!_cloverChaseService.Enabled)
            {
                return;
            }

            try
            {
                // Machine "10100" is downloaded ahead of time when not ready; the download is only
                // started, not awaited.
                var machineForFeature = _lobbyArenaHolder.GetMachineById("10100");
                if (!_machineController.IsGameReady(machineForFeature))
                {
                    _machineController.StartDownload(machineForFeature);
                }

                // State is read only after Refresh, so every later decision uses freshly loaded
                // data.
                await _cloverChaseService.Refresh().ConfigureAwait(false);
                var state = _cloverChaseService.State;

                if (state != null)
                {
                    var url = _inboxRewardUrlGetter.GetInboxRewardUrl();

                    if (!string.IsNullOrEmpty(url))
                    {
                        _inboxRewardResourceLoader.StartLoadingResource(url);
                    }
                }

                // The reward check comes before IsActive, so a finished round goes to
                // reward_clover_chase even while the campaign is still active.
                if (CanBeRewarded(state))
                {
                    _nextAction = new FlowActionDescription("reward_clover_chase");
                    return;
                }

                if (_cloverChaseService.IsActive)
                {
                    if (_actionDescription.SubType == "showInfo")
                    {
                        _nextAction = new FlowActionDescription("clover_chase_info");
                    }
                    // An active campaign never reaches StartCloverChase, whatever the subtype.
                    return;
                }

                // With no state there is nothing to start from, so the action ends without a next
                // step.
                if (state == null)
                {
                    return;
                }

                await _cloverChaseService.StartCloverChase().ConfigureAwait(false);
            }
            catch (Exception e)
            {
                Log.Error("Error on start", e);
                _analytics.LogException(e);
            }
        }

        private bool CanBeRewarded(Solrivex.Network.Api.Common.Dto.ChallengeCampaignProgressDTO state)
        {
            // Unlike the lifted check in the reward action, a null RoundGoal returns false here.
            // For example, progress 7 with goal 7 can be rewarded, and progress 6 cannot.
            return state != null && state.RoundGoal.HasValue && state.RoundProgress >= state.RoundGoal;
        }

        public FlowActionDescription GetNextActionDescription()
        {
            return _nextAction;
        }
    }
}
