/*
 * Plays the challenge tip animations in the footer. ShowToast maps a task type to a holder node,
 * with every max-bet task sharing one holder, and fills in the bet amount for the bet task from
 * the value last passed to SetBetToDisplay. PlayToastAnimation ends any running tip, then drives
 * the holder's state machine through a timed sequence on a single ActionActivator. Because there
 * is one activator, at most one tip runs at a time.
 */
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common.Footer.Controllers;

namespace Solrivex.Machines.Slots.Common.Footer.Views
{
    public class ToastChallengesView : BaseSlotView<ChallengesSlotController>
    {
        private readonly ActionActivator _actionActivator;
        /// <summary>
        /// The bet shown in the bet tip. It is set by the controller, either to the session default
        /// or to the minimum qualifying bet.
        /// </summary>
        private double _bet;

        public ToastChallengesView(Node parent) : base(parent)
        {
            _actionActivator = new ActionActivator(parent.FramePulse);
        }

        public void SetBetToDisplay(double bet)
        {
            _bet = bet;
        }

        public void ShowToast(string type)
        {
            // Unknown task types play nothing and leave any running tip untouched.
            switch (type)
            {
                case "SpinFastTask":
                    PlayToastAnimation("FastSpinChallengeTip");
                    break;
                case "GetBigWinOnMaxBetTask":
                case "GetMegaWinOnMaxBetTask":
                case "GetEpicWinOnMaxBetTask":
                    PlayToastAnimation("MaxBetChallengeTip");
                    break;
                case "PlayBetTypeOrHigherTask":
                    // Challenge can contain different Bet sizes, let's always display the minimal which Player can use
                    _viewContainer.FindById<TextRendererNode>("BetSizeChallengeText").Text = NumberFormatter.Format(_bet, 2);
                    PlayToastAnimation("BetChallengeTip");
                    break;
            }
        }

        private void PlayToastAnimation(string holderName)
        {
            // Ends the running tip before replacing the activator's action, so two tips never
            // overlap. This runs even if the holder lookup below fails.
            HideToasts();

            var barHolder = _viewContainer.FindById<Node>(holderName);
            if (barHolder != null)
            {
                // The enter actions of the show and hide states are cast to interval actions only
                // to read their durations, so each wait matches the length of its animation.
                var showIntervalAction = (AbstractIntervalAction)barHolder.StateMachine
                    .FindStateById("show_tip_anim")
                    .EnterAction;
                var hideIntervalAction = (AbstractIntervalAction)barHolder.StateMachine
                    .FindStateById("hide_tip_anim")
                    .EnterAction;
                // The sequence sends the show event, waits out the show animation, holds for 5000
                // more, sends the hide event, then waits out the hide animation. The total length
                // is show duration plus 5000 plus hide duration.
                _actionActivator.Action = new SequenceIntervalAction(
                    new FuncIntervalAction(() => barHolder.SendEventIfNeeded("show_tip_anim"), true),
                    new EmptyIntervalAction(showIntervalAction.Duration),
                    new EmptyIntervalAction(5000),
                    new FuncIntervalAction(() => barHolder.SendEventIfNeeded("hide_tip_anim"), true),
                    new EmptyIntervalAction(hideIntervalAction.Duration)
                );
                _actionActivator.Start();
            }
        }

        internal void HideToasts()
        {
            // The guard avoids ending an activator that has no action yet or is not running.
            if (_actionActivator?.Action != null && _actionActivator.Started)
            {
                _actionActivator.End();
            }
        }
    }
}
