/*
 * Replaces the base choice with a StopActionWithDelay for every spin mode, using the regular stop
 * delay and a pre-stop delay of 2700 unless given.
 */
using Pulse;
using Pulse.Actions;

using ReelEngine.Actions;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;

namespace ReelEngine.DefaultGame.GameComponentsProviders
{
	public class StopSlotActionWithDelayProvider : StopSlotActionProvider
	{
		private readonly int _preStopActionDelay;
		private readonly ServiceContainer _container;

		public override AbstractAction GetStopSlotAction(SpinMode spinMode)
		{
			// spinMode is ignored, and deceleration and its duration keep StopActionWithDelay's
			// defaults of 4 and 240.
			return new StopActionWithDelay(_container, _reelsEngine, _stateMachine.CurrentResponse.ViewReels, _stateMachine.CurrentResponse.WinLines, _stateMachine.CurrentResponse.WinPositions, _config.RegularSpinConfig.SpinStopDelay, _regularSpinSoundModel, _useSounds, _stopReelsSoundImmediately, _preStopActionDelay);
		}

		public StopSlotActionWithDelayProvider(ServiceContainer container, bool useSounds = true, bool stopReelsSoundImmediately = false, int preStopActionDelay = 2700)
			: base(container, useSounds, stopReelsSoundImmediately)
		{
			_preStopActionDelay = preStopActionDelay;
			_container = container;
		}
	}
}
