/*
 * Builds the stop-reels action for game 129. The reels engine is resolved once when the provider
 * is constructed. Each stop request then creates a Game129StopWithAnticipationAction from the
 * state machine's current response, the regular-spin stop delay and the inherited sound settings.
 */
using Pulse;
using Pulse.Actions;
using reelengine.pcl;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.Common;
using Pulse.Components;
using MetroLog;
using Solrivex.Machines.Slots.GameComponentsProviders.AnticipationComponentProviders;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game129
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game129AnticipationStopSlotActionProvider : AnticipationStopSlotActionProvider
    {
        private ReelsEngine _reelsEngine;

        public Game129AnticipationStopSlotActionProvider(ServiceContainer container,
            bool useSounds = true,
            bool stopReelsSoundImmediately = false)
            : base(container, useSounds, stopReelsSoundImmediately)
        {
            // The explicit cast requires the registered game engine to be a ReelsEngine; any other
            // engine type throws InvalidCastException during construction.
            _reelsEngine = (ReelsEngine) container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine;
        }

        public override AbstractAction GetStopSlotAction(SpinMode mode)
        {
            // CurrentResponse is read at call time, so the reels, win lines and win positions must
            // already hold the response for the spin being stopped.
            return new Game129StopWithAnticipationAction(_container, _reelsEngine, _stateMachine.CurrentResponse.ViewReels,
                _stateMachine.CurrentResponse.WinLines, _stateMachine.CurrentResponse.WinPositions, _config.RegularSpinConfig.SpinStopDelay,
                _regularSpinSoundModel, _useSounds, _stopReelsSoundImmediately);
        }
    }
}
