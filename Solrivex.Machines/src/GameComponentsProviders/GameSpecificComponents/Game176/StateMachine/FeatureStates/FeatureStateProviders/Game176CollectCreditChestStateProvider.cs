/*
 * Builds the action that pays out a collected credit chest after the final collapse round. It
 * zeroes the credit wild, flies it with the chest's win, applies that win, and then removes the
 * wild.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.StateMachine.FeatureStates.FeatureStateProviders.Interfaces;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.Wilds;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.Wilds.Panel;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.DynamicWin;
using Solrivex.Machines.Slots.ReelsEngine.Actions;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.StateMachine.FeatureStates.FeatureStateProviders
{
	public class Game176CollectCreditChestStateProvider : IGame176CollectCreditChestStateProvider
	{
		#region Fields

		private readonly ServiceContainer _serviceContainer;
		private readonly IGame176WildFlyActionProvider _wildFlyActionProvider;
		private readonly IGame176CreditWild _creditWild;

		#endregion Fields

		#region Constructor

		public Game176CollectCreditChestStateProvider(ServiceContainer serviceContainer)
		{
			_serviceContainer = serviceContainer;
			_creditWild = serviceContainer.GetService<IGame176CreditWild>();
			_wildFlyActionProvider = serviceContainer.GetService<IGame176WildFlyActionProvider>();
		}

		#endregion Constructor

		public AbstractAction OnFeature(InternalCollapsingSpecGroup collapsingSpecGroup)
		{
			// Same gate as the other chest providers: the counter must have reached the group
			// count, otherwise a zero-length empty action is returned.
			if (collapsingSpecGroup.CollapsingCounter != collapsingSpecGroup.Groups.Count)
			{
				return new EmptyIntervalAction(0);
			}
			var specGroup = Game176CollapseRoundHelper.GetSpecGroupFromPreviousRound(collapsingSpecGroup, "CreditChestCollected");
			// Without a "CreditChestCollected" group from the previous round nothing plays.
			if (specGroup == null)
			{
				return new EmptyIntervalAction(0);
			}
			// TotalJackPotWin.Value is read twice while the sequence is built and throws if it is
			// null. The value reset inside the lambda only happens when that step runs.
			return new SequenceAction(
				 new FuncIntervalAction(() => _creditWild.Value = 0),
				_wildFlyActionProvider.ActivateCreditWildAction(specGroup.TotalJackPotWin.Value),
				new Game176ApplyCreditChestWinAction(_serviceContainer, specGroup.TotalJackPotWin.Value),
				new LazyAction(_creditWild.Destroy)
				);
		}
	}
}
