/*
 * Builds the stop-reels action for Game105. The sound model, state machine and config are resolved
 * once in the constructor. Each call to GetStopSlotAction reads the state machine's current
 * response at that moment and passes its view reels, win lines and win positions, with the
 * regular-spin stop delay and sound flags, to a new Game105StopWithAnticipationAction.
 */
using Pulse;
using Pulse.Actions;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game105
{
	public class Game105AnticipationStopSlotActionProvider : IStopSlotActionProvider
	{
		private readonly ServiceContainer _container;
		private readonly IReelSoundModel _regularSpinSoundModel;
		private readonly GameStateMachine<ISpinResponse> _stateMachine;
		private readonly IGameConfig _config;
		private readonly bool _stopReelsSoundImmediately;
		private readonly bool _useSounds;

		public Game105AnticipationStopSlotActionProvider(ServiceContainer container, bool useSounds = true, bool stopReelsSoundImmediately = false)
		{
			_container = container;
			_regularSpinSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
			_stateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
			_config = container.GetService<IGameConfigProvider>().GameConfig;

			_useSounds = useSounds;
			_stopReelsSoundImmediately = stopReelsSoundImmediately;
		}

		/// <summary>
		/// The mode argument is not read, so every mode gets the regular-spin delay and sound
		/// model.
		/// </summary>
		public AbstractAction GetStopSlotAction(SpinMode mode)
		{
			// ViewReels goes in as the win tapes, so each reel is stopped on its column from the
			// current response.
			return new Game105StopWithAnticipationAction(_container, _stateMachine.CurrentResponse.ViewReels,
				_stateMachine.CurrentResponse.WinLines,
				_stateMachine.CurrentResponse.WinPositions, _config.RegularSpinConfig.SpinStopDelay,
				_regularSpinSoundModel, _useSounds, _stopReelsSoundImmediately);
		}
	}
}
