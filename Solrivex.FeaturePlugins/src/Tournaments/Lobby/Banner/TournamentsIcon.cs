/*
 * Lobby banner view for the current tournament. It shows the player's cup balance, a bar for
 * progress within the current round, and a countdown to the tournament end. The view redraws on
 * every frame Update and also whenever the manager raises ProgressUpdate, which it subscribes to
 * in OnInitialize and unsubscribes from in OnDeinitialize. Tapping the banner reports a client
 * event and starts the tournaments.popup flow action.
 */
using System;
using System.Linq;
using Solrivex.Common.Util;
using Solrivex.Features.Banners.Services;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.FeaturePlugins.Tournaments.BaseViews;
using Solrivex.FeaturePlugins.Tournaments.ClientEvents;
using Solrivex.FeaturePlugins.Tournaments.Services;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Tournaments.Lobby.Banner
{
    public class TournamentsIcon : TournamentsInLobbyLobbyBannerViewBase, IUpdateableScrollIcon
    {
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger<TournamentsIcon>();

        private readonly ITournamentsManager _featureManager;
        private readonly Common.Flows.IFlowCoordinator _flowCoordinator;
        private readonly ITournamentsClientEvents _featureClientEvents;

        /// <summary>
        /// Set by the scroll plugin when the view is created; CanBeUpdated relies on it to match
        /// views by page.
        /// </summary>
        public int Page { get; set; }

        public TournamentsIcon(Node root,
            ITournamentsManager featureManager,
            Common.Flows.IFlowCoordinator flowCoordinator,
            ITournamentsClientEvents featureClientEvents)
            : base(root)
        {
            _featureManager = featureManager;
            _flowCoordinator = flowCoordinator;
            _featureClientEvents = featureClientEvents;
        }


        protected override void OnInitialize()
        {
            base.OnInitialize();

            // Draws once right away so the banner is not empty before the first event or frame.
            UpdateView();

            _featureManager.ProgressUpdate += OnProgressUpdate;
        }

        private void OnProgressUpdate()
        {
            UpdateView();
        }

        protected override void OnDeinitialize()
        {
            // Unsubscribing before base cleanup keeps the manager from calling back into a
            // deinitialised view.
            _featureManager.ProgressUpdate -= OnProgressUpdate;

            base.OnDeinitialize();
        }

        public bool CanBeUpdated(IUpdateableScrollIcon updateCandidate)
        {
            // Another tournaments banner on the same page counts as updatable, whatever its state;
            // UpdateFrom copies nothing.
            return updateCandidate is TournamentsIcon && ((TournamentsIcon) updateCandidate).Page == Page;
        }

        public void UpdateFrom(IUpdateableScrollIcon updateCandidate)
        {
        }


        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            base.Update(time, transformModel, customModels);
            // Remaining time and state are read before UpdateView. The timer is refreshed only
            // while state exists and time is left, so the last drawn value stays once it runs out.
            var elapsedTime = _featureManager.TimeToEnd;
            var state = _featureManager.State;

            UpdateView();
            if (state == null || elapsedTime.TotalSeconds <= 0)
            {
                return;
            }

            UpdateTimer();
        }

        private void UpdateView()
        {
            var state = _featureManager.State;
            // Without state, the amount and the bar keep whatever they showed before.
            if (state == null)
                return;
            try
            {
                // A missing personal block or cup balance shows as 0.
                var currentResult = state.Personal?.BalanceCups ?? 0;
                ItemAmount.Text = NumberFormatter.FormatCoinsShort2RoundDown(currentResult, 1000);

                SetupIndicatorProgress(state);
            }
            catch (Exception e)
            {
                // Exceptions from formatting or progress setup are logged and swallowed, so one
                // bad frame does not stop Update.
                Log.Error("Some problems during UpdateView", e);
            }
        }

        private void SetupIndicatorProgress(Network.Api.Tournament.Dto.TournamentDto state)
        {
            // Without personal rounds, the bar is left unchanged.
            if (state?.Personal?.PersonalRounds == null)
                return;
            
            var cups = state.Personal.BalanceCups ?? 0;
            // Picks the first round whose cumulative goal (SumGoal) is at least the balance, so
            // the list is read as running totals in order.
            var currentRound = state.Personal.PersonalRounds.FirstOrDefault(p => (p.SumGoal ?? 0) >= cups);

            float progress;
            if (currentRound != null)
            {
                var goal = currentRound.Goal ?? 0;
                var sumGoal = currentRound.SumGoal ?? 0;
                // The round starts where the previous one's total ended. For example, with goal
                // 200 and sumGoal 300, minGoal is 100, so 150 cups gives (150 − 100) / 200 = 0.25.
                var minGoal = sumGoal - goal;
                var progression = cups - minGoal;
                progress = (float) progression / goal;

                // A balance that exactly reaches the round's total (progress 1) is drawn as 0. For
                // example, 300 cups with sumGoal 300 shows an empty bar rather than a full one.
                if (Math.Abs(progress - 1f) < 0.0001)
                {
                    progress = 0;
                }
            }
            else
            {
                // A balance beyond every round's total shows a full bar.
                progress = 1;
            }
            
            BannerProgress.Numeric.Value = progress;
        }

        private void UpdateTimer()
        {
            var time = _featureManager.TimeToEnd;
            TimerTxt.Text = TimeUtils.FormatSeparateByColon(time);
            // More than one hour left uses the default timer state; one hour or less switches it
            // to blink.
            TimerStates.SendEventIfNeeded(time.TotalHours > 1 ? "timerStates_default" : "timerStates_blink");
        }

        protected override void OnopenBtnClicked()
        {
            base.OnopenBtnClicked();
            _featureClientEvents.IndicatorEvent(TournamentsPanelEventValue.BannerClicked);
            // The banner click is reported through the client events before the popup flow action
            // starts.
            _flowCoordinator.StartAction("tournaments.popup");
        }
    }
}
