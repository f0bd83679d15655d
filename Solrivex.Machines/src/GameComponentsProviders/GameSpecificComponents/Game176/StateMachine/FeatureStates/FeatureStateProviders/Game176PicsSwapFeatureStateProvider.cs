/*
 * Plays the picture swap feature: the wild flies to the swapped positions for the group's symbol,
 * then the base panel dequeue action runs.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.Wilds;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.Wilds.Panel;
using Pulse;
using Pulse.Actions;
using ReelEngine.NetAPI;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.StateMachine.FeatureStates.FeatureStateProviders
{
	public class Game176PicsSwapFeatureStateProvider : Game176FeatureStateProviderBase
	{
		#region Fields

		private readonly IGame176WildFlyActionProvider _wildFlyActionProvider;

		#endregion Fields

		#region Constructors

		public Game176PicsSwapFeatureStateProvider(ServiceContainer serviceContainer) : base(serviceContainer)
		{
			_wildFlyActionProvider = serviceContainer.GetService<IGame176WildFlyActionProvider>();
		}

		#endregion Constructors

		#region Public Methods

		public override AbstractAction OnFeature(InternalCollapsingSpecGroup collapsingSpecGroup)
		{
			// The dequeue action is taken before the round is inspected, so the panel is dequeued
			// even when no swap happens.
			var action = base.OnFeature(collapsingSpecGroup);

			var round = collapsingSpecGroup.CurrentRound;
			var group = round.SpecialSymbolGroups.FirstOrDefault(group => group.Type == "PicsSwap");

			// With no PicsSwap group only the dequeue action is returned.
			if (group == null)
			{
				return action;
			}

			// SymbolId.Value throws if the group has no symbol id.
			return new SequenceAction(
				_wildFlyActionProvider.ActivatePicsSwapAction(group.SymbolId.Value, WildPositionToUse, group.Positions),
				action);
		}

		#endregion Public Methods
	}
}
