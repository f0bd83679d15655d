/*
 * Lobby banner view that mirrors the dice manager's state: the dice count, a progress bar for the
 * current round, and the feature and booster timers. It redraws on the manager's ProgressUpdate
 * event while initialized and again on every frame Update, and it unsubscribes on deinitialize.
 * Timers are written only while a state exists and feature time remains. A click logs a banner
 * event and starts the dice popup flow action. Scroll updates can reuse an existing icon that sits
 * on the same page.
 */
using System;
using System.Linq;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Dice.BaseViews;
using Solrivex.FeaturePlugins.Dice.ClientEvents;
using Solrivex.FeaturePlugins.Dice.Services;
using Solrivex.Features.Banners.Services;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Network.Api.Icedice;
using Solrivex.Network.Api.Icedice.Dto;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Dice.Lobby.Banner
{
    public class DiceIcon : DiceInLobbyLobbyBannerViewBase, IUpdateableScrollIcon
    {
        private readonly IDiceManager _featureManager;
        private readonly Common.Flows.IFlowCoordinator _flowCoordinator;
        private readonly IDiceClientEvents _featureClientEvents;

        public int Page { get; set; }

        public DiceIcon(Node root, IDiceManager featureManager, Common.Flows.IFlowCoordinator flowCoordinator, IDiceClientEvents featureClientEvents) : base(root)
        {
            _featureManager = featureManager;
            _flowCoordinator = flowCoordinator;
            _featureClientEvents = featureClientEvents;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            // Draws once from the current state before subscribing, so the icon is filled before
            // the first progress event arrives.
            UpdateView();
            _featureManager.ProgressUpdate += OnProgressUpdate;
        }

        private void OnProgressUpdate() => UpdateView();

        protected override void OnDeinitialize()
        {
            // Unsubscribing keeps the long-lived manager from calling into a deinitialized view.
            _featureManager.ProgressUpdate -= OnProgressUpdate;
            base.OnDeinitialize();
        }

        #region IUpdateableScrollIcon
        public bool CanBeUpdated(IUpdateableScrollIcon updateCandidate)
        {
            // Any other dice icon on the same page counts as interchangeable. An icon on page 2
            // and one on page 3 do not match.
            return updateCandidate is DiceIcon icon && icon.Page == Page;
        }

        public void UpdateFrom(IUpdateableScrollIcon updateCandidate)
        {
            // there are no refreshering parameters in our icon
        }
        #endregion
        
        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            base.Update(time, transformModel, customModels);
            
            var state = _featureManager.TimeToEnd; 
            var previousState = _featureManager.State;
            UpdateView();
            
            // Counts and progress are redrawn every frame, but the timers keep their last text
            // when there is no state or the feature time has run out.
            if (previousState == null || state.TotalSeconds <= 0)
                return;

            UpdateTimer();
        }

        private void UpdateView()
        {
            var state = _featureManager.State;
            if (state == null)
                return;
            // A missing attempt count is treated as zero, which selects the empty indicator and
            // blank text.
            var diceAmount = state.DiceAttempts ?? 0;
            if (diceAmount > 0)
            {
                ItemAmount.Text = NumberFormatter.FormatCoinsShort2RoundDown(diceAmount);
                Indicator.SendEventIfNeeded(IndicatorStaticState);
            }
            else
            {
                Indicator.SendEventIfNeeded(IndicatorEmptyState);
                ItemAmount.Text = string.Empty;
            }
            SetupIndicatorProgress(state);
        }

        private void SetupIndicatorProgress(IceDiceStateDTO state)
        {
            // CurrentRound is 1-based, so round 2 maps to index 1. A missing round gives index -1,
            // and ElementAtOrDefault returns null for that or any out-of-range index, which leaves
            // the bar unchanged.
            int currentRoundInd = state.CurrentRound.GetValueOrDefault() - 1;
            var round = state.Rounds.ElementAtOrDefault(currentRoundInd);
            if (round == null)
            {
                return;
            }

            int roundProgress = round.RoundProgress.GetValueOrDefault();
            int roundGoal = round.RoundGoal.GetValueOrDefault();
            // Example: progress 3 with goal 10 sets the bar value to 0.3.
            float progress = (float) roundProgress / roundGoal;
            BannerProgress.Numeric.Value = progress;
        }

        private void UpdateTimer()
        {
            var timer = _featureManager.TimeToEnd;
            TimerTxt.Text = TimeUtils.FormatTimerForNewFeatures(timer);
            
            var dcTimer = _featureManager.TimeToBoosterEnd;
            // While booster time remains, the DC mode and DC timer are shown. The transition event
            // is sent only when the timer states are in neither the DC state nor the default-to-DC
            // transition, so it is not restarted every frame.
            if (dcTimer > TimeSpan.Zero)
            {
                TimerDCTxt.Text = TimeUtils.FormatFeatureTimer(dcTimer);
                Modes.SendEventIfNeeded(DCState);
                if (!TimerStates.StateIn(TimerStatesDCState, TimerStatesDefaultToDCState))
                {
                    TimerStates.SendEventIfNeeded(TimerStatesDefaultToDCState);
                }
            }
            else
            {
                Modes.SendEventIfNeeded(DefaultState);

                if (!TimerStates.StateIn(TimerStatesDefaultState, TimerStatesDCToDefaultState))
                {
                    TimerStates.SendEventIfNeeded(TimerStatesDCToDefaultState);
                }
            }
        }

        protected override void OnopenBtnClicked()
        {
            base.OnopenBtnClicked();
            
            // The click is reported before the flow action starts.
            _featureClientEvents.IndicatorEvent(DicePanelEventValue.BannerClicked);
            _flowCoordinator.StartAction("dice.popup");
        }
    }
}
