/*
 * Supplies this game's stop action as a Game134StopAction. It is built from the current response's
 * view reels, win lines and win positions, the regular spin stop delay, and the inherited sound
 * flags and container.
 */
using ReelEngine.Actions.Infra;
using Pulse;
using Pulse.Actions;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using ReelEngine.Actions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game134
{
    public class Game134StopSlotActionProvider : StopSlotActionProvider
    {
        /// <summary>
        /// The response is read at call time, so the action matches the spin that is stopping.
        /// </summary>
        public override AbstractAction GetStopSlotAction(SpinMode spinMode)
        {
            return new Game134StopAction(_reelsEngine, _stateMachine.CurrentResponse.ViewReels,
                _stateMachine.CurrentResponse.WinLines, _stateMachine.CurrentResponse.WinPositions,
                _config. RegularSpinConfig.SpinStopDelay, _regularSpinSoundModel, _useSounds, _stopReelsSoundImmediately, container);
        }

        public Game134StopSlotActionProvider(ServiceContainer container, bool useSounds = true, bool stopReelsSoundImmediately = false) : base(container, useSounds, stopReelsSoundImmediately)
        {
        }
    }
}
