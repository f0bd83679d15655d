/*
 * Chains the end-of-spin steps for a collapsing group in a fixed order: credit chest payout, free
 * spin multiplier, total win display, then advance chest. Each step is followed by a delay only
 * when it is not empty.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.StateMachine.FeatureStates.FeatureStateProviders.Interfaces;
using Solrivex.Machines.Slots.ReelsEngine.Actions;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.StateMachine.FeatureStates.FeatureStateProviders
{
	public class Game176EndFeaturesStateProvider : IGame176EndFeaturesStateProvider
	{
		#region Fields

		private readonly IGame176CollectCreditChestStateProvider _collectCreditChestStateProvider;
		private readonly IGame176AdvanceChestStateProvider _advanceChestStateProvider;
		private readonly IGame176MultiplierStateProvider _collectMultiplierStateProvider;
		private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
		private readonly ServiceContainer _serviceContainer;

		#endregion Fields

		#region Constructor

		public Game176EndFeaturesStateProvider(ServiceContainer serviceContainer)
		{
			_serviceContainer = serviceContainer;
			_gameStateMachine = serviceContainer.GetService<IGameStateMachineProvider>().GameStateMachine;
			_collectCreditChestStateProvider = serviceContainer.GetService<IGame176CollectCreditChestStateProvider>();
			_collectMultiplierStateProvider = serviceContainer.GetService<IGame176MultiplierStateProvider>();
			_advanceChestStateProvider = serviceContainer.GetService<IGame176AdvanceChestStateProvider>();
		}

		#endregion Constructor

		#region Public Methods

		public AbstractAction OnEndFeatures(InternalCollapsingSpecGroup collapsingSpecGroup)
		{
			// True only for a free spin response whose event is not "started". For example, the
			// spin that starts free spins still counts as a base spin, so it shows the response's
			// TotalWin rather than the free spins total.
			var isFreeSpin = _gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started";
			// Each child provider's OnFeature runs now, while this sequence is built. Their
			// counter-equals-group-count gates therefore check the counter's value at this moment,
			// not when the sequence plays.
			return new SequenceAction(
				new AddDelayAfterIfNotEmpty(_collectCreditChestStateProvider.OnFeature(collapsingSpecGroup), 600),
				new AddDelayAfterIfNotEmpty(_collectMultiplierStateProvider.OnFeature(collapsingSpecGroup), 1400),
				new AddDelayAfterIfNotEmpty(new ApplyTotalWinAction(_serviceContainer, isFreeSpin ? _gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin.GetValueOrDefault() : _gameStateMachine.CurrentResponse.TotalWin), 600),
				new AddDelayAfterIfNotEmpty(_advanceChestStateProvider.OnFeature(collapsingSpecGroup), 600)
			);
		}

		#endregion Public Methods
	}
}
