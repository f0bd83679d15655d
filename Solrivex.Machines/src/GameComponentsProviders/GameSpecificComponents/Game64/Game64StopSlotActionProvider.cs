/*
 * Supplies the stop sequence for a spin. The constructor resolves the engine, regular-spin sound
 * model, state machine, game config and additional content manager from the container once. Each
 * GetStopSlotAction call then builds a new Game64StopSlotAction from the state machine's current
 * response, so it must be called after that response is set for the spin.
 */
using Pulse.Actions;
using ReelEngine.Actions;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using Pulse;
using ReelEngine.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game64
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    internal class Game64StopSlotActionProvider : IStopSlotActionProvider
    {
        private readonly ServiceContainer _container;
        private readonly ReelsEngine _reelsEngine;
        private readonly IReelSoundModel _regularSpinSoundModel;
        private readonly GameStateMachine<ReelEngine.NetAPI.ISpinResponse> _stateMachine;
        private readonly ReelEngine.GameConfig.IGameConfig _config;
        private readonly bool _stopReelsSoundImmediately;
        private readonly Pulse.Content.IHierarchicContentManager _additionalContentManaget;
        private readonly bool _useSounds;

        public Game64StopSlotActionProvider(ServiceContainer container, bool useSounds = true,
            bool stopReelsSoundImmediately = false)
        {
            _container = container;
            // The direct cast requires the provided engine to be a ReelsEngine; any other engine
            // type throws InvalidCastException.
            _reelsEngine = (ReelsEngine) container.GetService<ISlotGameEngineProvider>().GameEngine;
            _regularSpinSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _stateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _config = container.GetService<IGameConfigProvider>().GameConfig;
            _additionalContentManaget = container.GetService<ISlotContentManagerProvider>().GetAdditionalContentManager();
            _useSounds = useSounds;
            _stopReelsSoundImmediately = stopReelsSoundImmediately;
        }

        /// <summary>
        /// Builds a fresh action per call, since the stop action fixes its reel lists at
        /// construction; the stop delay and sound model always come from the regular-spin settings.
        /// </summary>
        public AbstractAction GetStopSlotAction(SpinMode mode)
        {
            // View reels from the response serve as the win tapes that decide scatters and landing
            // icons.
            return new Game64StopSlotAction(_container, 
                _reelsEngine, 
                _additionalContentManaget,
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
