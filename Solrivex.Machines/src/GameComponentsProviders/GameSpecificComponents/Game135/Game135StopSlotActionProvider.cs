/*
 * Supplies the stop action for this game by looking up its services once and then creating a fresh
 * Game135StopSlotAction for each request from the current spin response. The reels engine, sound
 * model, state machine and config are cached at construction, so those services must already be
 * registered when the provider is built.
 */
using Pulse;
using Pulse.Actions;
using Pulse.Content;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game135
{
    class Game135StopSlotActionProvider: IStopSlotActionProvider
    {
        private readonly ServiceContainer _container;
        private readonly ReelEngine.GameComponents.ReelsEngine _reelsEngine;
        private readonly ReelEngine.GameComponents.IReelSoundModel _regularSpinSoundModel;
        private readonly ReelEngine.GameStateMachine.GameStateMachine<ReelEngine.NetAPI.ISpinResponse> _stateMachine;
        private readonly ReelEngine.GameConfig.IGameConfig _config;
        private readonly bool _stopReelsSoundImmediately;
        private readonly bool _useSounds;
        private readonly IHierarchicContentManager _additionalContentManaget;

        public Game135StopSlotActionProvider(ServiceContainer container, bool useSounds = true, bool stopReelsSoundImmediately = false)
        {
            _container = container;
            // The game engine is cast to ReelsEngine, so it must be that type or the cast throws.
            _reelsEngine = (ReelEngine.GameComponents.ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _regularSpinSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _stateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _config = container.GetService<IGameConfigProvider>().GameConfig;
            _additionalContentManaget = container.GetService<ISlotContentManagerProvider>().GetAdditionalContentManager();
            _useSounds = useSounds;
            _stopReelsSoundImmediately = stopReelsSoundImmediately;
        }

        /// <summary>
        /// Returns a new action every call; the reels shown in the current response serve as the
        /// stop tapes, and the stop delay always comes from the regular spin config.
        /// </summary>
        public AbstractAction GetStopSlotAction(SpinMode mode)
        {
            return new Game135StopSlotAction(
                _container,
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
