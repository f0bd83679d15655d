/*
 * Shows the scratch-card banner in the lobby: a bar for progress toward the next cocktail goal, a
 * cocktail count with an indicator, a countdown, and a button that starts the popup flow. The view
 * reads the manager's State on initialize, on every ProgressUpdate event and again each frame in
 * Update; the subscription made in OnInitialize is removed in OnDeinitialize. Page ties the view
 * to a tile page and is the value CanBeUpdated compares.
 */
using Solrivex.Common.Flows;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.ScratchCards.BaseViews;
using Solrivex.FeaturePlugins.ScratchCards.Services;
using MetroLog;
using Pulse;
using Pulse.Scene;
using System;
using Solrivex.Features.Banners.Services;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.FeaturePlugins.ScratchCards.ClientEvents;

namespace Solrivex.FeaturePlugins.ScratchCards.UI.Banner
{
    public class ScratchCardsIcon : ScratchCardInLobbyBannerViewBase, IUpdateableScrollIcon
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<ScratchCardsIcon>();
        private readonly IScratchCardsManager _featureManager;
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly IScratchCardsClientEvents _featureClientEvents;

        public int Page { get; set; }

        public ScratchCardsIcon(Node root,
            IScratchCardsManager featureManager,
            IFlowCoordinator flowCoordinator,
            IScratchCardsClientEvents featureClientEvents) : base(root)
        {
            _featureManager = featureManager;
            _flowCoordinator = flowCoordinator;
            _featureClientEvents = featureClientEvents;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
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
            // Matches only another ScratchCardsIcon on the same page, so icons on pages 1 and 2 do
            // not match.
            return updateCandidate is ScratchCardsIcon ci && ci.Page == Page;
        }

        public void UpdateFrom(IUpdateableScrollIcon updateCandidate)
        {
            
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            base.Update(time, transformModel, customModels);
            TimeSpan timeToEnd = _featureManager.TimeToEnd;
            var state = _featureManager.State;
            UpdateView();
            // The timer text is written only while state exists and time remains; at zero or below
            // the last text stays.
            if (state == null || timeToEnd.TotalSeconds <= 0)
                return;
            UpdateTimer();
        }

        private void UpdateView()
        {
            var state = _featureManager.State;
            if (state == null)
                return;

            try
            {
                // Null progress, goal or cocktail values count as zero.
                var nextCocktailsProgress = (float)(state.NextCocktailsProgress ?? 0);
                var nextCocktailsGoal = (float)(state.NextCocktailsGoal ?? 0);
                BannerProgress.Numeric.SetValues(0, nextCocktailsProgress, nextCocktailsGoal);

                long cocktails = state.Cocktails ?? 0;
                // The indicator hides at zero cocktails, but the count text is still written.
                Indicator.SendEventIfNeeded(cocktails > 0 ? "indicator_show" : "indicator_hide");
                IndicatorText.Text = NumberFormatter.FormatCoinsShortRoundDown(cocktails, false);
            }
            catch (Exception ex)
            {
                Log.Error("Some problems during UpdateView", ex);
            }
        }

        private void UpdateTimer()
        {
            TimeSpan timeToEnd = _featureManager.TimeToEnd;
            TimerText.Text = TimeUtils.FormatTimerForNewFeatures(timeToEnd);
        }
        protected override void OnopenBtnClicked()
        {
            base.OnopenBtnClicked();
            // The click is reported before the popup flow starts.
            _featureClientEvents.IndicatorEvent(ScratchCardsPanelEventValue.BannerClicked);
            _flowCoordinator.StartAction("scratchCards.popup");
        }
    }
}
