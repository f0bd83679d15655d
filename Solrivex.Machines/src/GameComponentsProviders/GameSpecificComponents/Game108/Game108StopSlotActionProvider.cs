/*
 * Supplies the game's stop action, built from the current spin response and the regular spin
 * configuration.
 */
using Pulse;
using Pulse.Actions;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game108
{
    public class Game108StopSlotActionProvider : StopSlotActionProvider
    {
        public Game108StopSlotActionProvider(
            ServiceContainer container,
            bool useSounds = true,
            bool stopReelsSoundImmediately = false) : base(container, useSounds, stopReelsSoundImmediately)
        {
        }

        /// <summary>
        /// spinMode is not consulted. Every mode gets a stop action built from the current
        /// response's view reels, win lines and win positions, the regular spin stop delay and
        /// sound model, and the constructor's sound flags.
        /// </summary>
        public override AbstractAction GetStopSlotAction(SpinMode spinMode)
        {
            return new ReelEngine.Actions.Game108StopAction(
                container,
                _reelsEngine,
                _stateMachine.CurrentResponse.ViewReels,
                _stateMachine.CurrentResponse.WinLines,
                _stateMachine.CurrentResponse.WinPositions,
                _config.RegularSpinConfig.SpinStopDelay,
                _regularSpinSoundModel,
                _useSounds,
                _stopReelsSoundImmediately);
        }
    }
}
