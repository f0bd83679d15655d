/*
 * Conversion popup view: Init shows the pack money and zero coins. StartAnimation then spends
 * three seconds counting the money down to zero while the coins count up to their total.
 * OkPosition gives the OK button's centre, and Dispose stops any running animation.
 */
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Util;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using System;

namespace Solrivex.Features.MoneyPackConversion.UI
{
    public class ConversionPopup : PopupsConversionPopupViewBase
    {
        private ActionActivator _activator;

        public ConversionPopup(Node root) : base(root)
        {
        }

        public Vector2D OkPosition => _btnOk.GetNodeCenter();

        public void Init(double money, double coins)
        {
            _sumPack.Text = NumberFormatter.FormatMoneyNoCurrency(money);
            // Coins start at zero so that the count-up in StartAnimation begins from what is
            // already on screen.
            _sumCoins.Text = "0";
        }

        public void StartAnimation(double money, double coins)
        {
            var anim = CreateAnimation(money, coins, duration: 3000);
            _activator = new ActionActivator(FramePulse, anim);
            _activator.Start();
        }


        /// <summary>
        /// Both interpolations share one duration and run side by side, linearly; with money 20 and
        /// coins 5000, a quarter of the way through shows 15 and 1250. Values are rounded before
        /// formatting, so while the animation runs the money shows whole units only.
        /// </summary>
        private AbstractIntervalAction CreateAnimation(double money, double coins, int duration)
        {
            var sumPack = new InterpolateIntervalAction<double>
            {
                StartValue = money,
                EndValue = 0,
                Duration = duration,
                InterpolateFunction = (start, end, amount) => start + (end - start) * amount
            };
            sumPack.ValueChange += sum => { _sumPack.Text = NumberFormatter.FormatMoneyNoCurrency(Math.Round(sum)); };
            var sumCoins = new InterpolateIntervalAction<double>
            {
                StartValue = 0,
                EndValue = coins,
                Duration = duration,
                InterpolateFunction = (start, end, amount) => start + (end - start) * amount
            };
            sumCoins.ValueChange += sum => { _sumCoins.Text = NumberFormatter.Format(Math.Round(sum)); };
            return new ParallelIntervalAction(sumPack, sumCoins);
        }
        
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            _activator?.Stop();
            _activator = null;
        }
    }
}
