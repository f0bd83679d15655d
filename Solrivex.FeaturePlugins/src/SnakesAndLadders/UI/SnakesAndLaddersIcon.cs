/*
 * Keeps the lobby banner in step with the feature manager by redrawing it on every Update from the
 * held state and the remaining time. The open button logs a click and starts the map action. When
 * the scroll asks whether one icon can replace another, icons are compared by Page; UpdateFrom
 * does nothing, because each frame reads the manager directly.
 */
using System;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.Banners.Services;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.FeaturePlugins.SnakesAndLadders.BaseViews;
using Solrivex.FeaturePlugins.SnakesAndLadders.ClientEvents;
using Solrivex.FeaturePlugins.SnakesAndLadders.Services;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.SnakesAndLadders.UI
{
    /// <summary>
    /// The event's lobby banner: the rolls held, the progress to the next die and the time left;
    /// a tap opens the board.
    /// </summary>
    public class SnakesAndLaddersIcon : SnakesAndLaddersInLobbyLobbyBannerViewBase, IUpdateableScrollIcon
    {
        private readonly ISnakesAndLaddersManager _featureManager;
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly ISnakesAndLaddersClientEvents _featureClientEvents;
        private readonly IClientProperties _clientProperties;

        /// <summary>
        /// Set by whoever places the banner; it is the only value compared when icons are matched.
        /// </summary>
        public int Page { get; set; }

        public SnakesAndLaddersIcon(Node root, ISnakesAndLaddersManager featureManager, IFlowCoordinator flowCoordinator,
            ISnakesAndLaddersClientEvents featureClientEvents, IClientProperties clientProperties) : base(root)
        {
            _featureManager = featureManager;
            _flowCoordinator = flowCoordinator;
            _featureClientEvents = featureClientEvents;
            _clientProperties = clientProperties;
        }

        /// <summary>
        /// Any banner of this type on the same page counts as a match.
        /// </summary>
        public bool CanBeUpdated(IUpdateableScrollIcon updateCandidate) =>
            updateCandidate is SnakesAndLaddersIcon icon && icon.Page == Page;

        public void UpdateFrom(IUpdateableScrollIcon updateCandidate)
        {
        }

        /// <summary>
        /// Without dice or progress toward one the banner shows its marketing mode.
        /// </summary>
        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            base.Update(time, transformModel, customModels);

            var state = _featureManager.State;
            DiceTxt.Text = (state?.DiceAttempts ?? 0).ToString();
            // A missing or non-positive goal shows an empty bar instead of dividing.
            BannerProgress.Numeric.Value = (float)(state?.NextDiceGoal > 0 ? (state.NextDiceProgress ?? 0) / state.NextDiceGoal.Value : 0);
            // TimeToEnd is zero when there is no deadline, and zero falls in the blinking state.
            SetupTimer(TimerTxt, TimerStates, _featureManager.TimeToEnd, _clientProperties);
            Modes.SendEventIfNeeded((state?.DiceAttempts ?? 0) > 0 || state?.NextDiceProgress > 0 ? "default" : "marketing");
        }

        /// <summary>
        /// Static so that the slot panel shares the same timer text and blink rule.
        /// </summary>
        public static void SetupTimer(BitmapTextNode timerTxt, Node timerStates, TimeSpan timeLeft, IClientProperties clientProperties)
        {
            timerTxt.Text = TimeUtils.FormatFeatureTimer(timeLeft);
            // Whole minutes left are compared with the property, 60 by default. For example, 59
            // minutes 30 seconds truncates to 59 and blinks, while 60 minutes does not. A negative
            // time left also blinks.
            timerStates.SendEventIfNeeded((int)timeLeft.TotalMinutes < clientProperties.Get(SnakesAndLaddersConstants.ClientProperties.FlashingTimerMinutes, 60)
                ? "timerStates_blink" : "timerStates_default");
        }

        protected override void OnopenBtnClicked()
        {
            base.OnopenBtnClicked();

            _featureClientEvents.IndicatorEvent(SnakesAndLaddersPanelEventValue.BannerClicked);
            _flowCoordinator.StartAction(SnakesAndLaddersConstants.Actions.HeadlineMap);
        }
    }
}
