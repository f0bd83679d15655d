/*
 * Counts a prize text up from zero to the reward and returns a task that completes when the count
 * ends. An interpolation action produces each intermediate value and writes it to the text node. A
 * sequence follows that action with a step that completes the task and stops the activator. The
 * activator is started through ContextMarshaller for the view's game.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Util;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.ScratchCards.UI.Rewards
{
    /// <summary>
    /// Counts a prize text up from 0 to the reward on the view's frames; the optional action runs
    /// on every step of the count.
    /// </summary>
    public class ScratchCardsRewardPrizeAnimator : IScratchCardsRewardPrizeAnimator
    {
        public const int Duration = 1000;

        public Task AnimateBalance(double reward, Node view, BitmapTextNode prizeNode, Action extraLoopAction = null)
        {
            var completion = new TaskCompletionSource<bool>();
            // The interpolation is linear: with a reward of 500, progress 0.5 gives 0 + (500 - 0)
            // * 0.5 = 250.
            var action = new InterpolateIntervalAction<double>
            {
                Duration = Duration,
                StartValue = 0,
                EndValue = reward,
                InterpolateFunction = (start, end, progress) => start + (end - start) * progress
            };
            action.ValueChange += val =>
            {
                // Each value is rounded before formatting, so a value of 249.6 is shown as 250.
                prizeNode.Text = NumberFormatter.Format(Math.Round(val), 0);
                extraLoopAction?.Invoke();
            };

            var activator = new ActionActivator(view.Game);
            activator.Action = new SequenceAction(action, new FuncIntervalAction(() =>
            {
                // TrySetResult does not throw if the task already has a result.
                completion.TrySetResult(true);
                activator.Stop();
            }, true));
            // The task returned below completes only after the final step of the sequence runs.
            ContextMarshaller.Marshal(view.Game, activator.Start);
            return completion.Task;
        }
    }
}
