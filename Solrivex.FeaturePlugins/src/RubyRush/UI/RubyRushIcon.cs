/*
 * Lobby banner icon that shows RubyRush progress. It draws the ruby trail, the state of each
 * mission, a count of uncollected rewards and a missions-reset timer from IRubyRushManager's
 * state. It redraws when the manager raises ProgressUpdate and again on every frame in Update.
 * When all steps are reached it switches to a completed mode and skips the detailed setup. Tapping
 * the banner starts the HeadlineMap flow.
 */
using System;
using System.Linq;
using Solrivex.Common.Flows;
using Solrivex.Common.Util;
using Solrivex.Features.Banners.Services;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.FeaturePlugins.RubyRush.BaseViews;
using Solrivex.FeaturePlugins.RubyRush.ClientEvents;
using Solrivex.FeaturePlugins.RubyRush.Services;
using Solrivex.Network.Api.RubyRush.Dto;
using MetroLog;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.RubyRush.UI
{
    public class RubyRushIcon
        : RubyRushInLobbyLobbyBannerViewBase,IUpdateableScrollIcon
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<RubyRushIcon>();

        private readonly IRubyRushManager _featureManager;
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly IRubyRushClientEvents _featureClientEvents;
        private readonly IRubyRushMissionConverter _missionConverter;

        /// <summary>
        /// Scroll page the icon sits on. CanBeUpdated matches only RubyRush icons with the same
        /// Page.
        /// </summary>
        public int Page { get; set; }

        public RubyRushIcon(
            Node root,
            IRubyRushManager featureManager,
            IFlowCoordinator flowCoordinator,
            IRubyRushClientEvents featureClientEvents,
            IRubyRushMissionConverter missionConverter)
            : base(root)
        {
            _featureManager = featureManager;
            _flowCoordinator = flowCoordinator;
            _featureClientEvents = featureClientEvents;
            _missionConverter = missionConverter;
        }
        protected override void OnInitialize()
        {
            base.OnInitialize();

            // Draws the current state before subscribing, so the icon is filled in even if no
            // progress event comes. OnDeinitialize removes the handler so the manager no longer
            // calls a removed icon.
            UpdateView();
            _featureManager.ProgressUpdate += OnProgressUpdate;
        }

        private void OnProgressUpdate()
        {
            UpdateView();
        }

        protected override void OnDeinitialize()
        {
            _featureManager.ProgressUpdate -= OnProgressUpdate;
            base.OnDeinitialize();
        }

        public bool CanBeUpdated(IUpdateableScrollIcon updateCandidate)
        {
            return updateCandidate is RubyRushIcon icon && icon.Page == this.Page;
        }

        public void UpdateFrom(IUpdateableScrollIcon updateCandidate)
        {
        }

        /// <summary>
        /// Runs every frame. The time left and the state are read before UpdateView, and the timer
        /// updates only when a state exists and time remains, e.g. TimeToEnd of 0 seconds stops the
        /// timer while the panel still redraws.
        /// </summary>
        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            base.Update(time, transformModel, customModels);

            var timeToEnd = _featureManager.TimeToEnd;
            var state = _featureManager.State;
            UpdateView();

            // end after update to have a way to show panel state.
            if (state == null || timeToEnd.TotalSeconds <= 0)
                return;
            UpdateTimer();
        }

        private void UpdateView()
        {
            var state = _featureManager.State;
            // With no state yet, nothing is drawn and the view keeps what it last showed.
            if (state == null)
                return;

            try
            {
                if (TryToSetPanelState(state))
                    return;

                SetupRubyProgress(state);
                SetupReels(state);
                SetupUnrewardedIndicator(state);
            }
            catch (Exception exception)
            {
                // Errors are logged and swallowed, so a bad state stops that redraw without
                // throwing out of Update or the event handler.
                Log.Error("Some problems during UpdateView", exception);
            }
        }

        private bool TryToSetPanelState(RubyRushStateDTO state)
        {
            // If every step is reached the icon goes to "completed" and the caller skips progress,
            // reels and indicator. Otherwise it returns to "default".
            var allStepsReached = _featureManager.AllStepsReached(state);
            if (allStepsReached)
            {
                Modes.SendEventIfNeeded("completed");
                return true;
            }
            else
            {
                Modes.SendEventIfNeeded("default");
                return false;
            }
        }

        private void SetupUnrewardedIndicator(RubyRushStateDTO state)
        {
            // A step counts as reached when its Goal is at most the trail progress, and a null
            // Goal counts as 0, so that step is always reached. Example: progress 250 and goals
            // 100, 200, 300 give two reached steps. If one of them has its free reward collected,
            // the count is 1. With a golden pass and neither golden reward collected, the count
            // becomes 1 + 2 = 3. Null reward flags count as not collected.
            var trailProgress = state.TrailProgress.GetValueOrDefault();
            var stepsReached = state.Steps.Where(p => p.Goal.GetValueOrDefault() <= trailProgress).ToList();
            var freeRewardsNotCollected = stepsReached.Count(p => !p.FreeRewarded.GetValueOrDefault());
            var hasGoldenPass = state.HasGoldenPass.GetValueOrDefault();
            if (hasGoldenPass)
            {
                var goldenRewardsNotCollected = stepsReached.Count(p => !p.GoldenRewarded.GetValueOrDefault());
                freeRewardsNotCollected += goldenRewardsNotCollected;
            }

            if (freeRewardsNotCollected > 0)
            {
                Indicator.SendEventIfNeeded("show_static");
                Value.Text = freeRewardsNotCollected.ToString();
            }
            else
            {
                Indicator.SendEventIfNeeded("hide");
            }
        }

        private void SetupReels(RubyRushStateDTO state)
        {
            // Mission i is drawn into node "item_i", which must exist and contain "taskStates" and
            // "itemText" nodes. The mission converter's state string is sent as the event to
            // "taskStates".
            for (var i = 0; i < state.Missions.Count; i++)
            {
                var mission = state.Missions[i];
                var itemNode = FindById(string.Format("item_{0}", i));
                var stateNode = itemNode.FindById("taskStates");
                var missionState = _missionConverter.GetMissionState(mission);
                stateNode.SendEventIfNeeded(missionState);

                var itemTextNode = itemNode.FindById<BitmapTextNode>("itemText");

                var goal = mission.GoalDouble.GetValueOrDefault();
                var progress = mission.ProgressDouble.GetValueOrDefault();
                // Shows the amount still needed, clamped at zero: goal 5000 with progress 5600
                // displays 0, not -600.
                var text = goal - progress;
                if (text < 0d)
                {
                    text = 0d;
                }

                itemTextNode.Text = NumberFormatter.FormatLongCoins1K(text);
            }
        }

        private void SetupRubyProgress(RubyRushStateDTO state)
        {
            var progress = state.TrailProgress.GetValueOrDefault();
            var steps = state.Steps;
            RubyRushViewHelper.SetupRubyProgress(steps, progress, ValueProgress, RubyProgress, ValueLevel);
        }

        private void UpdateTimer()
        {
            // The timer counts down to the missions reset, not to the end of the feature.
            var secondsBeforeTasksReset = _featureManager.TimeToMissionsReset;
            TimerTxt.Text = RubyRushViewHelper.FormatMissionsTimer(secondsBeforeTasksReset);
        }

        protected override void OnbannerBtnClicked()
        {
            base.OnbannerBtnClicked();

            // The banner click is reported first, and then the HeadlineMap flow action is started.
            _featureClientEvents.IndicatorEvent(RubyRushPanelEventValue.BannerClicked);
            _flowCoordinator.StartAction(RubyRushConstants.Actions.HeadlineMap);
        }
    }
}
