/*
 * Turns a spin response into one sequenced progressive bonus action. Every special symbol group
 * whose Type matches the marker adds, for each usable position, an icon animation, a flight and a
 * progressive scene step, in that order. A reset step follows a group when resetting is enabled
 * and that group's collect count equals the maximum. If the response has no matching groups, the
 * result is an empty interval action, so the caller still gets something to run.
 */
using System.Linq;
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.ProgressiveBonus;

using Pulse;
using Pulse.Events;
using Pulse.Actions;
using Pulse.Actions.Interval;



namespace Solrivex.Machines.Slots.GameComponentsProviders.ProgressiveBonus
{
    public class Game26ProgressiveBonusAnimationProvider : ProgressiveBonusAnimationProvider
    {
        public Game26ProgressiveBonusAnimationProvider( ServiceContainer container, string marker, int maxCollectCount, bool resetWhenCollectingComplete )
            :base(container, marker, maxCollectCount, resetWhenCollectingComplete)
        {
        }

        protected override AbstractAction ProgressiveAction( ReelEngine.NetAPI.SpinResponse response, string marker )
        {
            if ( response.SpecialSymbolGroups != null && response.SpecialSymbolGroups.Count > 0 )
            {
                var progressive = response.SpecialSymbolGroups.Where( s => s.Type == marker );
                if( progressive.Any() )
                {
                    var actions = new List<AbstractAction>();
                    foreach( var symbol in progressive )
                    {
                        if( symbol != null )
                        {
                            // The filter drops null positions. Because SymbolId belongs to the
                            // whole group, a group with no SymbolId contributes no positions at
                            // all.
                            foreach(var position in symbol.Positions.Where(position => position != null && symbol.SymbolId != null ))
                            {
                                actions.Add( _progressiveBonusActionsProvider.IconAnimationAction(position.Value) );
                                actions.Add( _progressiveBonusActionsProvider.MovingSceneAction(position.Value) );
                                actions.Add( _progressiveBonusActionsProvider.ProgressiveSceneAction( symbol.SymbolId.Value ) );
                            }
                        }

                        // The reset is appended after that group's steps. For example, with reset
                        // enabled, a maximum of 5 and a CollectCount of 5, ResetAction follows
                        // that group.
                        if(_resetWhenCollectingComplete && symbol.CollectCount == _maxCollectCount )
                        {
                            actions.Add(_progressiveBonusActionsProvider.ResetAction());
                        }
                    }
                    // The actions run one after another, so a group with two positions gives six
                    // steps back to back.
                    return new SequenceAction( actions );
                }
            }
            return new EmptyIntervalAction();
        }
    }
}
