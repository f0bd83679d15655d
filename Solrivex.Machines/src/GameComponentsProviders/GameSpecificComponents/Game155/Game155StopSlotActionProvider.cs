/*
 * Supplies the Game155 reel-stop action to the slot engine. The constructor resolves the engine,
 * the regular-spin sound model, the state machine and the game config once from the service
 * container. Each call to GetStopSlotAction builds a new Game155SlotStopActionWithReplacedIcons
 * from the current spin response and remembers it in StopAction.
 */
using Solrivex.Common.Util;
using Solrivex.Features;
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game155
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game155StopSlotActionProvider:IStopSlotActionProvider
    {
        protected readonly ServiceContainer _container;
        protected readonly IReelSoundModel _regularSpinSoundModel;
        protected readonly IGameConfig _config;
        protected readonly GameStateMachine<ISpinResponse> _stateMachine;
        protected readonly ReelsEngine _reelsEngine;
        protected readonly bool _stopReelsSoundImmediately;
        protected readonly bool _useSounds;
            
        /// <summary>
        /// This is overwritten on every GetStopSlotAction call and holds the most recently built
        /// action.
        /// </summary>
        public Game155SlotStopActionWithReplacedIcons StopAction;

        /// <summary>
        /// The spinMode argument is not used. The regular-spin stop delay and sound model apply to
        /// every mode.
        /// </summary>
        public virtual AbstractAction GetStopSlotAction(SpinMode spinMode)
        {
            // ViewReels is passed as the win tapes, so each reel stops on the response's visible
            // symbols. uniqueReelsSymbols is left at null, which disables that check in
            // ReelsWithHighSymbols.
            StopAction = new Game155SlotStopActionWithReplacedIcons(
                _container, _reelsEngine, 
                _stateMachine.CurrentResponse.ViewReels, _stateMachine.CurrentResponse.WinLines, 
                _stateMachine.CurrentResponse.WinPositions, _config.RegularSpinConfig.SpinStopDelay,
                _regularSpinSoundModel, _useSounds, _stopReelsSoundImmediately);
            return StopAction;
        }
        
        /// <summary>
        /// Sounds are on by default, and the spin sound is not stopped immediately unless the
        /// caller asks for that.
        /// </summary>
        public Game155StopSlotActionProvider(ServiceContainer container, 
            bool useSounds = true, bool stopReelsSoundImmediately = false)
        {
            _container = container;
            // The cast assumes the registered game engine is the ReelsEngine type that the stop
            // action needs.
            _reelsEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _regularSpinSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _stateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _config = container.GetService<IGameConfigProvider>().GameConfig;
            _useSounds = useSounds;
            _stopReelsSoundImmediately = stopReelsSoundImmediately;
        }
    }
}
