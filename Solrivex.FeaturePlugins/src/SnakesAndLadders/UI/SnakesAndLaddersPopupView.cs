/*
 * Shows the feature's countdown on the popup and switches its timer between a blinking and a
 * regular look. Each frame, Update reads the time left from the feature manager, formats it into
 * the timer text and picks the timer state from a threshold held in client properties.
 */
using Solrivex.Common.Util;
using Solrivex.Common.Services;
using Solrivex.FeaturePlugins.SnakesAndLadders.BaseViews;
using Solrivex.FeaturePlugins.SnakesAndLadders.Services;
using Pulse;
using Pulse.Scene;
using System;

namespace Solrivex.FeaturePlugins.SnakesAndLadders.UI
{
    public class SnakesAndLaddersPopupView : SnakesAndLaddersViewBase
    {
        private readonly ISnakesAndLaddersManager _featureManager;
        private readonly IClientProperties _clientProperties;

        /// <summary>
        /// The threshold in minutes is read on every access, with 60 passed as the fallback value
        /// for the key.
        /// </summary>
        public int FlashingTimerMinutes => _clientProperties.Get("features.snakesAndLadders.flashingTimerMinutes", 60);

        public SnakesAndLaddersPopupView(Node root, ISnakesAndLaddersManager featureManager, IClientProperties clientProperties)
            : base(root)
        {
            _featureManager = featureManager;
            _clientProperties = clientProperties;
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            base.Update(time, transformModel, customModels);
            TimeSpan timeLeft = _featureManager.TimeToEnd;
            TimerTxt.Text = TimeUtils.FormatFeatureTimer(timeLeft, "SnakesAndLadders");
            // The cast truncates toward zero. With the threshold at 60, 59.9 minutes left becomes
            // 59 and blinks, while 60.5 becomes 60 and stays regular. A negative time left, such
            // as -0.5 minutes, becomes 0 and also blinks.
            if ((int) timeLeft.TotalMinutes < FlashingTimerMinutes)
                TimerStates.SendEventIfNeeded("timerStates_blink");
            else
                TimerStates.SendEventIfNeeded("timerStates_regular");
        }
    } 
}
