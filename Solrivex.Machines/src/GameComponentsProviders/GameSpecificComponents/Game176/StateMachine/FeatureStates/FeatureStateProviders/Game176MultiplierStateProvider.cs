/*
 * Builds the free spin multiplier step after the final collapse round. It reads the "Multiplier"
 * group from the previous round, flies the multiplier wild using the collapse meter step, and
 * applies the multiplied win.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.StateMachine.FeatureStates.FeatureStateProviders.Interfaces;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.Wilds;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.DynamicWin;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.CollapseMeter;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.StateMachine.FeatureStates.FeatureStateProviders
{
	public class Game176MultiplierStateProvider : IGame176MultiplierStateProvider
	{
		#region Fields

		private readonly ServiceContainer _serviceContainer;
		private readonly IGame176WildFlyActionProvider _wildFlyActionProvider;
		private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
		private readonly IGame176CollapseMeter _collapseMeter;

		#endregion Fields

		public Game176MultiplierStateProvider(ServiceContainer serviceContainer)
		{
			_serviceContainer = serviceContainer;
			_wildFlyActionProvider = serviceContainer.GetService<IGame176WildFlyActionProvider>();
			_gameStateMachine = serviceContainer.GetService<IGameStateMachineProvider>().GameStateMachine;
			_collapseMeter = serviceContainer.GetService<IGame176CollapseMeter>();
		}

		public AbstractAction OnFeature(InternalCollapsingSpecGroup collapsingSpecGroup)
		{
			// All three must hold: every group has collapsed, the response is a free spin, and its
			// event is not "started".
			var shouldApplyFeature = collapsingSpecGroup.CollapsingCounter == collapsingSpecGroup.Groups.Count &&
				_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started";
			if (!shouldApplyFeature)
			{
				return new EmptyIntervalAction(0);
			}
			var multiplierGroup = Game176CollapseRoundHelper.GetSpecGroupFromPreviousRound(collapsingSpecGroup, "Multiplier");
			if (multiplierGroup == null)
			{
				return new EmptyIntervalAction(0);
			}
			// The multiplier comes from the first entry of PositionsWin. This throws if that list
			// is empty or if the entry's value is null.
			var multiplier = multiplierGroup.PositionsWin[0].Value;
			// A missing CollectCount or TotalJackPotWin becomes 0 through GetValueOrDefault.
			return new SequenceAction(
				_wildFlyActionProvider.ActivateMultiplierAction(_collapseMeter.Step, multiplierGroup.CollectCount.GetValueOrDefault()),
				new Game176ApplyMultipliedWinAction(_serviceContainer, multiplierGroup.TotalJackPotWin.GetValueOrDefault(), multiplier),
				new EmptyIntervalAction(0)
			);
		}
	}
}
