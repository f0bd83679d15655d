/*
 * Builds the progressive bonus animation for one spin response from the special symbol groups
 * whose type equals the marker. For each non-null position of a group that has a symbol id, it
 * runs the actions provider's icon animation alongside a sequence of the flight and the meter
 * step. Those pairs are chained one after another. A response whose group list is null yields a
 * zero-length interval.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.ProgressiveBonus;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game23
{
    /// <summary>
    /// Animates the special symbol groups of the marker's type, running each icon's anim alongside
    /// its flight and meter step.
    /// </summary>
    public class Game23ProgressiveBonusAnimationProvider : ProgressiveBonusAnimationProvider
    {
        public Game23ProgressiveBonusAnimationProvider(ServiceContainer container, string marker, int maxCollectCount, bool resetWhenCollectingComplete) 
            : base(container, marker, maxCollectCount, resetWhenCollectingComplete, 0) { }
        
        protected override AbstractAction ProgressiveAction(ISpinResponse response, string marker)
        {
            AbstractAction animationAction;
            // A null group list gives null here and so the empty interval below; a list with no
            // matching groups gives an empty sequence instead.
            var specialSymbolGroups = response.SpecialSymbolGroups?.Where(group => group?.Type == marker);
            if (specialSymbolGroups != null)
            {
                var specialSymbolGroup = specialSymbolGroups;
                var symbolAnimationList = new List<AbstractAction>();
                foreach (var symbol in specialSymbolGroup)
                    if (symbol != null)
                        foreach (var position in symbol.Positions.Where(position => position != null && symbol.SymbolId != null))
                        {
                            double symbolWin;
                            // Wins pair with positions by index only when both lists have the same
                            // length; otherwise the win is 0. IndexOf returns the first match, so
                            // positions [3, 7] with wins [10, null] give 10 for 3 and 0 for 7.
                            if (symbol.PositionsWin != null && symbol.PositionsWin.Count == symbol.Positions.Count) symbolWin = symbol.PositionsWin[symbol.Positions.IndexOf(position)].GetValueOrDefault();
                            else symbolWin = 0;
                            symbolAnimationList.Add(new ParallelAction(_progressiveBonusActionsProvider.IconAnimationAction(position.Value),
                                                                        new SequenceAction(_progressiveBonusActionsProvider.MovingSceneAction(position.Value),
                                                                            _progressiveBonusActionsProvider.ProgressiveSceneAction(symbol.SymbolId.GetValueOrDefault(), symbolWin))));
                        }

                animationAction = new SequenceAction(symbolAnimationList);
            }
            else animationAction = new EmptyIntervalAction(0);

            return animationAction;
        }
    }
}
