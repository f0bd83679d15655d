/*
 * Decides which follow-up actions a level-up needs and collects them for the flow builder to run.
 * Gifts come from a parameter if present, or else from the level-up event returned by
 * GetAndClearLastLevelUpEvent. For each gift, contest tracking starts at once, while challenge
 * refreshes and per-feature init actions are only queued in ProducedActions. Execute does its work
 * synchronously and returns a completed task.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Features.Contests.Services;
using Solrivex.Features.FeatureSystem;
using Solrivex.FeaturePlugins.LevelMap.Services;
using Solrivex.FeaturePlugins.LevelMap.UI;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Slots.Dto;

namespace Solrivex.FeaturePlugins.LevelMap.Actions
{
    /// <summary>
    /// Refreshes all features when new versions are available with the level up event.
    /// </summary>
    [FlowAction("levelMap.featureRefresh")]
    public class LevelMapFeatureRefreshAction : IFlowAction, IBuilderAction
    {
        private readonly FlowContext _flowContext;
        private readonly FlowActionDescription _flowActionDescription;
        private readonly ILevelMapService _levelMapService;
        private readonly IFeatureFactory _featureFactory;
        private readonly IFlowActionBuilder _flowActionBuilder;
        private readonly IContestManager _contestManager;

        private readonly List<IFlowAction> _producedActions = new List<IFlowAction>();
        
        public LevelMapFeatureRefreshAction(
            FlowContext flowContext, 
            FlowActionDescription flowActionDescription, 
            ILevelMapService levelMapService,
            IFeatureFactory featureFactory,
            IFlowActionBuilder flowActionBuilder,
            IContestManager contestManager)
        {
            _flowContext = flowContext;
            _flowActionDescription = flowActionDescription;
            _levelMapService = levelMapService;
            _featureFactory = featureFactory;
            _flowActionBuilder = flowActionBuilder;
            _contestManager = contestManager;
        }

        public Task Execute(IExecutionEnvironment environment)
        {
            // A supplied gift list takes precedence. In that case the level-up event is not read,
            // and the invisible-gift filter below is not applied.
            var giftsToRefresh = GetGiftsFromActionParams();
            if (giftsToRefresh == null)
            {
                var levelUpEvent = _levelMapService.GetAndClearLastLevelUpEvent();
                if (levelUpEvent?.Steps == null)
                {
                    return Task.FromResult(true);
                }

                // Flattens every step's gifts, treating null Gifts as empty, and keeps only
                // invisible gifts. For example, one step with null Gifts and another with an
                // invisible A and a visible B leave just [A].
                giftsToRefresh = levelUpEvent.Steps
                    .SelectMany(step => step.Gifts ?? Enumerable.Empty<LevelMapGiftDTO>()).Where(gift => gift.IsInvisibleGift())
                    .ToList();
            }

            // This task is read once and shared by every InitFeatureOnLevelUpAction produced
            // below.
            var notificationTask = GetNotificationTaskFromActionParams();

            foreach (LevelMapGiftDTO gift in giftsToRefresh)
            {
                // Contest tracking starts here, during Execute, rather than as a produced action.
                if (gift.Type == "CONTEST_BOOSTER_OPEN")
                {
                    _contestManager.GetRunningContestsTracker().StartTrackingContests();
                }
                else if (gift.Type == "CHALLENGE_OPEN")
                {
                    // Each CHALLENGE_OPEN gift queues its own refresh action with the
                    // not-available toast turned off, so two such gifts queue two actions.
                    _producedActions.Add(_flowActionBuilder.BuildAction(new FlowActionDescription(
                        "refresh_and_show_challenge").WithParams(new Dictionary<string, object>
                    {
                        { "challenges.showToastIfNotAvailable", false }
                    }), _flowContext));
                }
                else
                {
                    // Other gifts need a currency to find their feature. Gifts without one, or
                    // whose currency maps to no feature, are skipped.
                    if (gift.Currency == null)
                    {
                        continue;
                    }

                    var currency = LevelMapCurrencyHelper.GetCurrency(gift.Currency, gift.Feature);
                    var feature = _featureFactory.GetFeatureByCurrencyType(currency);
                    if (feature == null)
                    {
                        continue;
                    }

                    // A forced init action name takes priority over the init operation. A feature
                    // with neither gets no action, and two gifts for the same feature each add an
                    // action.
                    if (feature.ForceInitActionName != null)
                    {
                        _producedActions.Add(_flowActionBuilder.BuildAction(new FlowActionDescription(
                            feature.ForceInitActionName), _flowContext));
                    }
                    else if (feature.InitOperationType != null)
                    {
                        _producedActions.Add(new InitFeatureOnLevelUpAction(feature, notificationTask));
                    }
                }
            }

            return Task.FromResult(true);
        }

        private Task GetNotificationTaskFromActionParams()
        {
            // The default is an already-completed task, so the produced init actions do not wait
            // before their toast when no task is passed.
            Task notificationTask = Task.FromResult(true);
            if (_flowActionDescription.Params.ContainsKey("levelMap.map.notificationTask"))
            {
                notificationTask = (Task)_flowActionDescription.Params["levelMap.map.notificationTask"];
            }

            return notificationTask;
        }

        private List<LevelMapGiftDTO> GetGiftsFromActionParams()
        {
            List<LevelMapGiftDTO> giftsToRefresh = null;
            if (_flowActionDescription.Params.ContainsKey("levelMap.map.giftsToRefresh"))
            {
                giftsToRefresh = (List<LevelMapGiftDTO>)_flowActionDescription.Params["levelMap.map.giftsToRefresh"];
            }

            return giftsToRefresh;
        }

        /// <summary>
        /// The flow builder reads the actions collected by Execute from here, so they are available
        /// only after Execute has run.
        /// </summary>
        public List<IFlowAction> ProducedActions => _producedActions;
    }
}
