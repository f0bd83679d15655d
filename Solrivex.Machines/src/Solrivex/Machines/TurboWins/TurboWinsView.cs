/*
 * View for the turbo-win panel that animates the accumulated win text. UpdateBalance stops any
 * running animation, then counts WinTxt up from (sum − totalWin) to sum over _animationDuration
 * while TurboWinTxt shows "+totalWin". When the animation is done, it writes the final sum, clears
 * TurboWinTxt and switches to the win text state. The duration starts at 500 and the controller
 * replaces it with a client property.
 */
using Solrivex.BaseViews.Panels.TurboWins;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Scene;
using Solrivex.Common.Util;

namespace Solrivex.Machines.TurboWins
{
    public class TurboWinsView : TurboWinsViewBase
    {
        private ActionActivator _actionActivator;
        private int _animationDuration;

        public TurboWinsView(Node root) : base(root)
        {
            _animationDuration = 500;
            _actionActivator = new ActionActivator(Game);
          
        }

        public void UpdateBalance(double totalWin, double sumOfPreviousTurboWins)
        {
            WinTxtStates_win_no_anim();
            // Stopping first means only one interpolation drives the text at a time, so a new win
            // replaces an animation that is still running.
            _actionActivator.Stop();
            // Linear interpolation: with sum 1000 and totalWin 200 the text runs from 800 to 1000
            // and shows 900 halfway through.
            var interpolateAction = new InterpolateIntervalAction<double>
            {
                Duration = _animationDuration,
                StartValue = sumOfPreviousTurboWins - totalWin,
                EndValue = sumOfPreviousTurboWins,
                InterpolateFunction = (value1, value2, amount) => value1 + (value2 - value1) * amount
            };

            interpolateAction.ValueChange +=
                value => {
                    WinTxt.Text = NumberFormatter.Format(value, 0); TurboWinTxt.Text = "+" + NumberFormatter.Format(totalWin, 0); };

            interpolateAction.Done += () => { WinTxt.Text = NumberFormatter.Format(sumOfPreviousTurboWins, 0); TurboWinTxt.Text = ""; WinTxtStates_win(); };

            _actionActivator.Action = interpolateAction;
            _actionActivator.Start();
              

        }

        public void SetAnimationDuration(int animationDuration)
        {
            _animationDuration = animationDuration;
        }
    }

}
