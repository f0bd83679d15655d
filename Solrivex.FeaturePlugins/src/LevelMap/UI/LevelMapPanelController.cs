/*
 * Keeps the level map indicator in step with the level map service and opens the map when it is
 * tapped. OnInitialize connects the indicator button and the service's two challenge events to
 * handlers, then draws once. UpdateView hides the panel when there is no active map. Otherwise it
 * fills the level, the next big step level, the progress and the coins from one position snapshot,
 * and shows the timer only while a challenge runs. A tap reports a client event, runs the map flow
 * action and redraws when that action finishes.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Features.Banners.Services;
using Solrivex.FeaturePlugins.LevelMap.BaseViews;
using Solrivex.FeaturePlugins.LevelMap.ClientEvents;
using Solrivex.FeaturePlugins.LevelMap.Services;

namespace Solrivex.FeaturePlugins.LevelMap.UI
{
    /// <summary>
    /// The level map indicator in the lobby and in games: the player's level, the way to the next
    /// big prize level and the running challenge's timer. A tap opens the map.
    /// </summary>
    public class LevelMapPanelController : OperationControllerBase<IOperation, LevelUpMap_panelViewBase>
    {
        private readonly ILevelMapService _levelMapService;
        private readonly ILevelMapClientEvents _levelMapClientEvents;
        private readonly IFlowCoordinator _flowCoordinator;

        public LevelMapPanelController(LevelUpMap_panelViewBase view, IOperation operation,
            ILevelMapService levelMapService, ILevelMapClientEvents levelMapClientEvents, IFlowCoordinator flowCoordinator)
            : base(view, operation)
        {
            _levelMapService = levelMapService;
            _levelMapClientEvents = levelMapClientEvents;
            _flowCoordinator = flowCoordinator;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // Each handler is given with its matching unsubscribe lambda, so the base can detach
            // it later; IndicatorClicked is async and returns a Task.
            SetupEventHandler(act => View.indicatorBtnClicked += act, act => View.indicatorBtnClicked -= act, IndicatorClicked);
            // Both the ticking and the ended challenge events redraw the whole view, so the timer
            // text advances each tick and the timer hides once the challenge is gone.
            SetupActionEventHandler(act => _levelMapService.ChallengeElapsing += act, act => _levelMapService.ChallengeElapsing -= act, UpdateView);
            SetupActionEventHandler(act => _levelMapService.ChallengeElapsed += act, act => _levelMapService.ChallengeElapsed -= act, UpdateView);
            // The first draw happens here because the events fire only on later changes.
            UpdateView();
        }

        private void UpdateView()
        {
            View.Hidden = !_levelMapService.HasActiveMap;
            // The early return keeps the position from being read when there is no active map.
            if (View.Hidden)
                return;

            var position = _levelMapService.GetLevelMapPositionInfo();
            View.LevelText.Text = position.UserLevel.ToString();
            View.LevelShieldText.Text = position.NextBigStepLevel.ToString();
            View.Progress_bar_lvm.Numeric.Value = (float)position.BigStepsProgress;
            // When there is no next big step, 0 is formatted.
            View.CoinsText.Text = NumberFormatter.FormatLongCoins1K(position.NextBigStep?.Coins ?? 0);

            var hasChallenge = position.ActiveChallenge != null;
            View.TimerStates.SendEvent(hasChallenge ? "timer_show" : "timer_hide");
            if (hasChallenge)
                View.TimerText.Text = TimeUtils.FormatFeatureTimer(_levelMapService.TimeToChallengeEnd);
        }

        private async Task IndicatorClicked()
        {
            _levelMapClientEvents.IndicatorClicked();
            // After ConfigureAwait(false), UpdateView may run off the original context once the
            // flow action ends.
            await _flowCoordinator.ExecuteAction(LevelMapConstants.Actions.Map).ConfigureAwait(false);
            UpdateView();
        }
    }
}
