/*
 * Drives the popup's countdown each frame. After the base update it reads the remaining time from
 * the plinko service, writes it to the timer text and switches the timer between its blink and
 * default states. It raises WeekEnded once, on the first frame the time reaches zero; a flag stops
 * later frames from raising it again. Basket and pin nodes are looked up by composed ids, and pins
 * are searched only under the Round node.
 */
using System;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Plinko.BaseViews;
using Solrivex.FeaturePlugins.Plinko.Services;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Plinko.UI
{
    public class PlinkoPopupView : PlinGoViewBase
    {
        public event Action WeekEnded = () => { };
        
        private readonly IPlinkoService _plinkoService;
        private readonly IClientProperties _clientProperties;
        private int? _flashingTimerMinutes;
        private bool _weekEndedFired;

        public PlinkoPopupView(Node root, IPlinkoService plinkoService, IClientProperties clientProperties) : base(root)
        {
            _plinkoService = plinkoService;
            _clientProperties = clientProperties;
        }

        public Node GetBasket(int i) => FindById($"basket_{i}");

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            base.Update(time, transformModel, customModels);
            var timeToEnd = _plinkoService.TimeToEnd;
            TimerTxt.Text = TimeUtils.FormatFeatureTimer(timeToEnd);
            // Read from client properties on the first Update only and then cached, with 60 as the
            // fallback. With 45 minutes left and a value of 60, 45 <= 60 selects the blink state.
            _flashingTimerMinutes ??= _clientProperties.Get("plinko.flashingTimerMinutes", 60);
            var isFlashingTime = timeToEnd.TotalMinutes <= _flashingTimerMinutes;
            TimerStates.SendEvent(isFlashingTime ? "timerStates_blink" : "timerStates_default");
            if (timeToEnd.TotalSeconds <= 0 && !_weekEndedFired)
            {
                _weekEndedFired = true;
                WeekEnded();
            }
        }

        public Node GetPin(int round, int row, int column) => Round.FindById($"round_{round}_{row}_{column}");
    }
}
