/*
 * Plays the extra wilds feature: it flies the wild from the panel to the group's positions, then
 * runs the panel dequeue action supplied by the base class.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.Wilds;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.Wilds.Panel;
using Pulse;
using Pulse.Actions;
using ReelEngine.NetAPI;
using System.Linq;
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.StateMachine.FeatureStates.FeatureStateProviders
{
	public class Game176ExtraWildsFeatureStateProvider : Game176FeatureStateProviderBase
	{
		#region Fields

		private readonly IGame176WildFlyActionProvider _wildFlyActionProvider;

		#endregion Fields

		#region Constructors

		public Game176ExtraWildsFeatureStateProvider(ServiceContainer serviceContainer) : base(serviceContainer)
		{
			_wildFlyActionProvider = serviceContainer.GetService<IGame176WildFlyActionProvider>();
		}

		#endregion Constructors

		#region Public Methods

		public override AbstractAction OnFeature(InternalCollapsingSpecGroup collapsingSpecGroup)
		{
			// The base call dequeues from the wilds panel whether or not an ExtraWilds group
			// exists.
			var action = base.OnFeature(collapsingSpecGroup);

			var round = collapsingSpecGroup.CurrentRound;
			var group = round.SpecialSymbolGroups.FirstOrDefault(group => group.Type == "ExtraWilds");

			// With no ExtraWilds group in this round only the dequeue action is returned.
			if (group == null)
			{
				return action;
			}

			Dictionary<int , double> prices = null;

			// Only for symbol id 21 is a price map built; for any other symbol, prices stays null.
			if (group.SymbolId == 21)
			{
				prices = new Dictionary<int, double>();
				var spGroups = round.SpecialSymbolGroups.Where(group => group.Type == "SymbolPrice");
				foreach (var spGroup in spGroups)
				{
					// Prices are keyed by each SymbolPrice group's first position, so a later
					// group at the same position overwrites an earlier one.
					prices[spGroup.FirstPosition] = spGroup.TotalJackPotWin.Value;
				}
			}

			// The fly action plays before the dequeue action and uses the panel's current next
			// position.
			return new SequenceAction(
				_wildFlyActionProvider.ActivateExtraWildAction(group.SymbolId.Value, WildPositionToUse, group.Positions, prices),
				action);
		}

		#endregion Public Methods
	}
}
