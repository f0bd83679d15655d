/*
 * Turns a spin response into the progressive animation for special symbol groups whose Type equals
 * the marker. Each valid position plays its icon animation first, then the moving scene and the
 * meter steps together. A final reset may be added when collecting completes.
 */
using System.Linq;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using ReelEngine.NetAPI;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ProgressiveBonus
{
    public class Game10ProgressiveBonusAnimationProvider : ProgressiveBonusAnimationProvider
	{
		public Game10ProgressiveBonusAnimationProvider(ServiceContainer container, string marker,
			int maxCollectCount, bool resetWhenCollectingComplete)
			: base(container, marker, maxCollectCount, resetWhenCollectingComplete, 0)
		{
		}

	    protected override AbstractAction ProgressiveAction(SpinResponse response, string marker)
	    {
	        // A response without special groups gives a zero-length action.
	        var list = response.SpecialSymbolGroups?.Where(group => group?.Type == marker);
            if (list != null)
            {
                var progressiveBonusActionList = new System.Collections.Generic.List<AbstractAction>();

                foreach (var symbol in list)
                {
                    if (symbol != null)
                    {
                        // Positions are skipped when they have no value or their group has no
                        // SymbolId.
                        foreach (var position in symbol.Positions.Where(position => position.HasValue && symbol.SymbolId.HasValue))
                        {
                            progressiveBonusActionList.Add(_progressiveBonusActionsProvider.IconAnimationAction(position.Value));
                            progressiveBonusActionList.Add(
                                new ParallelAction(
                                    _progressiveBonusActionsProvider.MovingSceneAction(position.Value),
                                    _progressiveBonusActionsProvider.ProgressiveSceneAction(symbol.SymbolId.Value)));
                        }
                    }
                }

                // The reset is added once after all groups, only when reset on completion is
                // enabled and the first matching group's CollectCount equals the maximum. list is
                // a lazy query, so each FirstOrDefault runs the filter again.
                if (_resetWhenCollectingComplete && list.FirstOrDefault() != null &&
                    list.FirstOrDefault().CollectCount == _maxCollectCount && list.FirstOrDefault().CollectCount != null)
                {
                    progressiveBonusActionList.Add(_progressiveBonusActionsProvider.ResetAction());
                }

                return new SequenceAction(progressiveBonusActionList);
            }

            return new EmptyIntervalAction(0);
	    }
	}
}
