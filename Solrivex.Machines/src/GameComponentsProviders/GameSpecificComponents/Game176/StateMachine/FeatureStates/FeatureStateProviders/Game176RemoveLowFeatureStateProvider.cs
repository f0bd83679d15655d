/*
 * Plays the remove-low feature. The wild flies to the affected positions, and the panel's dequeue
 * action is passed to the collapse-fall provider instead of being played here.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.FreeFallGameComponentProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.Wilds;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.Wilds.Panel;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.NetAPI;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.StateMachine.FeatureStates.FeatureStateProviders
{
	public class Game176RemoveLowFeatureStateProvider : Game176FeatureStateProviderBase
	{
		#region Fields

		private readonly IGame176WildFlyActionProvider _wildFlyActionProvider;
		private readonly ICollapseFallActionProvider _collapseFallActionProvider;

		#endregion Fields

		#region Constructors

		public Game176RemoveLowFeatureStateProvider(ServiceContainer serviceContainer) : base(serviceContainer)
		{
			_wildFlyActionProvider = serviceContainer.GetService<IGame176WildFlyActionProvider>();
			_collapseFallActionProvider = serviceContainer.GetService<ICollapseFallActionProvider>();
		}

		#endregion Constructors

		#region Public Methods

		public override AbstractAction OnFeature(InternalCollapsingSpecGroup collapsingSpecGroup)
		{
			// Dequeue is requested before checking for the group, so it happens in every case.
			var baseAction = base.OnFeature(collapsingSpecGroup);

			var round = collapsingSpecGroup.CurrentRound;
			var group = round.SpecialSymbolGroups.FirstOrDefault(group => group.Type == "RemoveLow");

			if (group == null)
			{
				// Without a RemoveLow group an empty action is returned in place of the dequeue
				// action.
				return new EmptyIntervalAction(0);
			}

			// The dequeue action is added to the collapse-fall provider's Actions collection only
			// when this step runs, after the fly action.
			return new SequenceAction(
				_wildFlyActionProvider.ActivateRemoveLowAction(WildPositionToUse, group.Positions),
				new FuncIntervalAction(() => _collapseFallActionProvider.Actions.Add(baseAction)));
		}

		#endregion Public Methods
	}
}
