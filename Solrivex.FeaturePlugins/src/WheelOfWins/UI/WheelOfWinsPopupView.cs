/*
 * The main popup view shows the feature countdown twice, as a plain timer and as a paid timer. On
 * every frame it updates both texts and switches both to a blinking state once the remaining time
 * falls below a configured number of minutes. When the time runs out it raises TimeEnded.
 */
using System;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.Common.ExecutionWrappers;
using Solrivex.FeaturePlugins.WheelOfWins.BaseViews;
using Solrivex.FeaturePlugins.WheelOfWins.Services;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.WheelOfWins.UI
{
    public class WheelOfWinsPopupView : WheelOfWinsViewBase, IWheelOfWinsView
    {
        private readonly IWheelOfWinsManager _featureManager;
        private readonly IClientProperties _clientProperties;
        public bool BlockEvents { get; internal set; }

        /// <summary>
        /// The event starts with an empty delegate so Invoke needs no null check. It hides any
        /// TimeEnded event that the base view declares.
        /// </summary>
        public new event Action TimeEnded = () => { };

        public WheelOfWinsPopupView(Node root, IWheelOfWinsManager featureManager,
            IClientProperties clientProperties) : base(root)
        {
            _featureManager = featureManager;
            _clientProperties = clientProperties;
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            base.Update(time, transformModel, customModels);
            // The remaining time is read once and reused for the end check, both texts and both
            // blink decisions, so they all agree within one frame.
            var timeToEnd = _featureManager.TimeToEnd;
            if (timeToEnd.TotalMilliseconds <= 0)
            {
                // This fires on every Update for as long as the time stays at or below zero, not
                // just once, so handlers must cope with repeated calls.
                TimeEnded.Invoke();
            }

            // The same formatted countdown goes to both the plain timer text and the paid timer
            // text.
            TimerTxt.Text = TimeUtils.FormatFeatureTimer(timeToEnd, "");
            TimerPaidTxt.Text = TimeUtils.FormatFeatureTimer(timeToEnd, "");

            // The blink threshold comes from a client property and defaults to 5 minutes. For
            // example, with 4.5 minutes left and the default threshold, 4.5 < 5 selects
            // "timerStates_blink"; with 5.0 minutes left it stays on "timerStates_default".
            var value = timeToEnd.TotalMinutes < _clientProperties.Get("features.wheelOfWins.flashing_period", 5)
                ?
                "timerStates_blink"
                : "timerStates_default";
            TimerStates.SendEventIfNeeded(value);

            // The paid timer uses the same property and default, so both timers always switch at
            // the same moment.
            var valuePaid = timeToEnd.TotalMinutes < _clientProperties.Get("features.wheelOfWins.flashing_period", 5)
                ? "timerPaidStates_blink"
                : "timerPaidStates_default";
            TimerPaidStates.SendEventIfNeeded(valuePaid);
        }
    }
}
