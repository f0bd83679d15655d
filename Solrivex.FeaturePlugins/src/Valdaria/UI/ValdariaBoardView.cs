/*
 * Drives the Valdaria board popup's live countdown. Each Update reads the manager's time to end,
 * writes the formatted timer text and switches the timer's visual state once fewer whole minutes
 * remain than a configurable threshold. Tooltip helpers toggle a shared background together with a
 * tooltip state, and the keep-spinning tooltip hides itself after a fixed delay.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Valdaria.BaseViews;
using Solrivex.FeaturePlugins.Valdaria.Services;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Valdaria.UI
{
    public class ValdariaBoardView : ValdariaViewBase
    {
        private readonly IValdariaManager _valdariaManager;
        private readonly IClientProperties _clientProperties;

        /// <summary>
        /// The threshold in minutes is read from client properties on every access and is 60 when
        /// the key is not set.
        /// </summary>
        public int FlashingTimerMinutes => _clientProperties.Get("features.valdaria.flashingTimerMinutes", 60);

        public ValdariaBoardView(Node root, IValdariaManager valdariaManager, IClientProperties clientProperties) : base(root)
        {
            _valdariaManager = valdariaManager;
            _clientProperties = clientProperties;
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            base.Update(time, transformModel, customModels);
            var timeToEnd = _valdariaManager.TimeToEnd;
            // A time already past the end is clamped to zero, so the timer shows zero and takes
            // the last-stage state.
            if (timeToEnd.TotalMilliseconds < 0)
            {
                timeToEnd = TimeSpan.Zero;
            }

            var timerValue = TimeUtils.FormatFeatureTimer(timeToEnd, "Valdaria");
            TimerTxt.Text = timerValue;

            // The cast truncates: with the default of 60, 59.9 minutes gives 59 and selects
            // timer_last, while 60.5 gives 60 and stays on timer_default.
            if ((int)timeToEnd.TotalMinutes < FlashingTimerMinutes)
            {
                TimerStates.SendEventIfNeeded("timer_last");
            }
            else
            {
                TimerStates.SendEventIfNeeded("timer_default");
            }
        }

        public async Task ShowKeepSpinningTooltip()
        {
            tooltipBg_tooltipBg_show();
            tooltip_keep_spin_tooltip();
            await Task.Delay(2000);
            HideTooltip();
        }

        /// <summary>
        /// Unlike the keep-spinning tooltip, this one stays up until HideTooltip is called.
        /// </summary>
        public async Task ShowUnlockTooltip()
        {
            tooltipBg_tooltipBg_show();
            tooltip_unlcock_tooltip();
        }

        public async Task HideTooltip()
        {
            tooltipBg_tooltipBg_hide();
            tooltip_empty_tooltip();
        }
    }
}
