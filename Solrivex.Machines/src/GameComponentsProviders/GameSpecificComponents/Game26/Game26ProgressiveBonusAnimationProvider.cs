/*
 * Builds the progressive bonus animation for one spin response from the special symbol groups
 * whose type equals the marker. For each position it plays the icon animation, the flight and the
 * meter step strictly one after another. A group whose collect count reached the maximum is
 * followed by a reset when resetting is enabled. Null, empty or non-matching group lists yield a
 * zero-length interval.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.ProgressiveBonus;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game26
{
    public class Game26ProgressiveBonusAnimationProvider : ProgressiveBonusAnimationProvider
    {
        public Game26ProgressiveBonusAnimationProvider(ServiceContainer container, string marker, int maxCollectCount, bool resetWhenCollectingComplete)
            : base(container, marker, maxCollectCount, resetWhenCollectingComplete, 0)
        { }

        protected override AbstractAction ProgressiveAction(ISpinResponse response, string marker)
        {
            AbstractAction animationAction;
            if (response.SpecialSymbolGroups != null && response.SpecialSymbolGroups.Count > 0)
            {
                // Any() enumerates this filter once and the foreach enumerates it again, so the
                // filter runs twice over the groups.
                var specialSymbolGroup = response.SpecialSymbolGroups.Where(s => s.Type == marker);
                if (specialSymbolGroup.Any())
                {
                    var symbolAnimationList = new List<AbstractAction>();
                    foreach (var symbol in specialSymbolGroup)
                    {
                        if (symbol != null)
                            foreach (var position in symbol.Positions.Where(position => position != null && symbol.SymbolId != null))
                            {
                                double symbolWin;
                                // Same index pairing as positions: wins are used only when both
                                // lists match in length, and a null win counts as 0.
                                if (symbol.PositionsWin != null && symbol.PositionsWin.Count == symbol.Positions.Count) symbolWin = symbol.PositionsWin[symbol.Positions.IndexOf(position)].GetValueOrDefault();
                                else symbolWin = 0;
                                symbolAnimationList.Add(_progressiveBonusActionsProvider.IconAnimationAction(position.Value));
                                symbolAnimationList.Add(_progressiveBonusActionsProvider.MovingSceneAction(position.Value));
                                symbolAnimationList.Add(_progressiveBonusActionsProvider.ProgressiveSceneAction(symbol.SymbolId.GetValueOrDefault(), symbolWin));
                            }
                        // The reset goes after all positions of the group; with _maxCollectCount
                        // 10 it is added only when CollectCount is exactly 10.
                        if (_resetWhenCollectingComplete && symbol != null && symbol.CollectCount == _maxCollectCount)
                            symbolAnimationList.Add(_progressiveBonusActionsProvider.ResetAction());
                    }

                    animationAction = new SequenceAction(symbolAnimationList);
                }
                else animationAction = new EmptyIntervalAction(0);
            }
            else animationAction = new EmptyIntervalAction(0);

            return animationAction;
        }
    }
}
