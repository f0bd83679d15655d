/*
 * Reports whether an animation carries win-line content, so that strategies can run only when
 * there are win lines to show.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActions;
using Pulse.Actions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.AnimationStrategies.StrategiesImplimentation
{
    public static class ActionExtension
    {
        /// <summary>
        /// Returns true when the action is itself a non-empty IWinLinesAction, or when a
        /// SequenceAction holds one among its children at any nesting depth. No other kind of
        /// composite action is searched, so a win-line action inside a ParallelAction is not found.
        /// </summary>
        public static bool ContainWinLines(this AbstractAction animation)
        {
            var result = false;

            if (animation is IWinLinesAction winLinesAction && winLinesAction.IsNotEmpty)
            {
                return true;
            }

            if (animation is SequenceAction animationAction)
            {
                foreach (var action in animationAction.ChildActions)
                {
                    if (action is IWinLinesAction actionWinLines && actionWinLines.IsNotEmpty)
                    {
                        return true;
                    }
                    else if (action is SequenceAction && ContainWinLines(action))
                    {
                        return true;
                    }
                }
            }
            return result;
        }
    }
}
