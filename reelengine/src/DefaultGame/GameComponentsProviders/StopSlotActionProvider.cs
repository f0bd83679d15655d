/*
 * Picks the reel stop action for a spin mode, feeding it the current spin response from the game
 * state machine. The engine, sound model, state machine and config are resolved from the service
 * container once in the constructor and kept in protected fields for subclasses.
 */
using Pulse;
using Pulse.Actions;

using reelengine.pcl.src.Actions;
using reelengine.pcl.src.GameComponentsProviders;

using ReelEngine.Actions;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace ReelEngine.DefaultGame.GameComponentsProviders
{
	public class StopSlotActionProvider : IStopSlotActionProvider
	{
		protected readonly ServiceContainer container;

		protected readonly IReelSoundModel _regularSpinSoundModel;
		protected readonly IGameConfig _config;
		protected readonly GameStateMachine<ISpinResponse> _stateMachine;
		protected readonly ReelsEngine _reelsEngine;
		protected readonly bool _stopReelsSoundImmediately;
		protected readonly bool _useSounds;

		public virtual AbstractAction GetStopSlotAction(SpinMode spinMode)
		{
			// The response is read at call time, so this must run after the current spin response
			// is set.
			switch (spinMode)
			{
				case SpinMode.Spin:
					return new StopAction(_reelsEngine, _stateMachine.CurrentResponse.ViewReels, _stateMachine.CurrentResponse.WinLines, _stateMachine.CurrentResponse.WinPositions, _config.RegularSpinConfig.SpinStopDelay, _regularSpinSoundModel, _useSounds, _stopReelsSoundImmediately);
				case SpinMode.ReSpin:
					// Respins pass the container and the whole response instead of separate reel
					// and win lists.
					return new StopAfterRespinAction(container, _reelsEngine, _stateMachine.CurrentResponse, _config.RegularSpinConfig.SpinStopDelay, _regularSpinSoundModel, _useSounds, _stopReelsSoundImmediately);
				default:
					// Any other mode gets the same stop action as a regular spin, with the regular
					// config's stop delay.
					return new StopAction(_reelsEngine, _stateMachine.CurrentResponse.ViewReels, _stateMachine.CurrentResponse.WinLines, _stateMachine.CurrentResponse.WinPositions, _config.RegularSpinConfig.SpinStopDelay, _regularSpinSoundModel, _useSounds, _stopReelsSoundImmediately);
			}
		}

		public StopSlotActionProvider(ServiceContainer container, bool useSounds = true, bool stopReelsSoundImmediately = false)
		{
			this.container = container;
			// A direct cast, so an engine of another type throws InvalidCastException here.
			_reelsEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
			_regularSpinSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
			_stateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
			_config = container.GetService<IGameConfigProvider>().GameConfig;
			_useSounds = useSounds;
			_stopReelsSoundImmediately = stopReelsSoundImmediately;
		}
	}
}
