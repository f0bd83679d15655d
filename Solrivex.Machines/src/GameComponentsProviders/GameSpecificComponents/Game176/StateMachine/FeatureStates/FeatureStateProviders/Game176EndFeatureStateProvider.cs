/*
 * Returns an action that counts one finished feature on the collapsing group when it is played.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.StateMachine.FeatureStates.FeatureStateProviders.Interfaces;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.StateMachine.FeatureStates.FeatureStateProviders
{
	public class Game176EndFeatureStateProvider : IGame176EndFeatureStateProvider
	{
		public AbstractAction OnEndFeature(InternalCollapsingSpecGroup collapsingSpecGroup)
		{
			// The increment happens when the action executes, not when this method is called.
			return new FuncIntervalAction(() => collapsingSpecGroup.CollapsingCounter++);
		}
	}
}
