/*
 * Turns a spin response into the progressive animation for special symbol groups whose Type equals
 * the marker. For each position the icon animation plays while, alongside it, the moving scene
 * runs and then the meter moves forward. Unlike Game10's provider, no reset is added when
 * collecting completes. A response without special groups gives a zero-length action.
 */
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ProgressiveBonus
{
    public class Game23ProgressiveBonusAnimationProvider : ProgressiveBonusAnimationProvider
    {
	    public Game23ProgressiveBonusAnimationProvider(ServiceContainer container, string marker, int maxCollectCount, bool resetWhenCollectingComplete) : base(container, marker, maxCollectCount, resetWhenCollectingComplete, 0)
	    {
	    }

	    protected override AbstractAction ProgressiveAction(SpinResponse response, string marker)
	    {
		    var list = response.SpecialSymbolGroups?.Where(group => group?.Type == marker);
		    if (list != null)
		    {
			    var progressiveBonusActionList = new System.Collections.Generic.List<AbstractAction>();

			    foreach (var symbol in list)
			    {
				    if (symbol != null)
				    {
					    foreach (var position in symbol.Positions.Where(position => position.HasValue && symbol.SymbolId.HasValue))
					    {
						    // Each position's time is the longer of the icon animation and the
						    // move plus meter steps, and positions still play one after another.
						    progressiveBonusActionList.Add(
							    new ParallelAction(
								    _progressiveBonusActionsProvider.IconAnimationAction(position.Value),
								    new SequenceAction(
									    _progressiveBonusActionsProvider.MovingSceneAction(position.Value),
									    _progressiveBonusActionsProvider.ProgressiveSceneAction(symbol.SymbolId.Value))));
					    }
				    }
			    }

			    return new SequenceAction(progressiveBonusActionList);
		    }

		    return new EmptyIntervalAction(0);
	    }
    }
}
