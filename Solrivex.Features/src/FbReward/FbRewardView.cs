/*
 * View of the social reward popup that shows the loyalty points and counts the coin total up from
 * zero.
 */
using Solrivex.BaseViews;
using Solrivex.Common.Util;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Fsm;
using Pulse.Scene;
using System;

namespace Solrivex.Features.FbReward
{

    public class FbRewardView : FbConnectAwardViewBase
    {
        ActionActivator _activator;

        public FbRewardView(Node root) : base(root)
        {
        }

        /// <summary>
        /// Takes its duration from the enter action of the popup's "show" state, so the count-up
        /// lasts as long as that animation; the cast expects that action to be an interval action.
        /// Values rise linearly, so with a balance of 1000 the text reads 500 halfway through,
        /// rounded to a whole number.
        /// </summary>
        public void StartBalanceAction(double balance)
        {
            //init values
            var popupState = _popup.StateMachine.FindStateById("show");
            var stateDuration = (AbstractIntervalAction)popupState.EnterAction;

            var anim = new InterpolateIntervalAction<double>
            {
                StartValue = 0,
                EndValue = balance,
                Duration = stateDuration.Duration,
                InterpolateFunction = (start, end, amount) => start + (end - start) * amount
            };

            anim.ValueChange += (sum) =>
            {
                _result.Text = NumberFormatter.Format(Math.Round(sum));
            };

            _activator = new ActionActivator(FramePulse, anim);
            _activator.Start();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            ContentManager.UnLoad();
        }

        public void SetLoyaltyPoints(int loyaltyPoints)
        {
            _loyaltyPointsText.Text = NumberFormatter.Format(loyaltyPoints);
        }
    }
}
