/*
 * Resolves the engine, the regular-spin sound model, the state machine and the game config from
 * the container once, at construction. On each request it builds a fresh Game131SlotStopAction
 * from the current response's view reels, win lines and win positions, plus the regular-spin stop
 * delay. The two sound flags are fixed here and passed unchanged to every action it builds.
 */
using Pulse;
using Pulse.Actions;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.GameConfig;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game131
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    /// <summary>
    /// Builds the stop action from the current spin response, so it must be called after that
    /// response has arrived.
    /// </summary>
    class Game131SlotStopActionProvider : IStopSlotActionProvider
    {
        /// <summary>
        /// Kept because each stop action resolves its own services from the container in its
        /// constructor, such as the anticipation provider and the engine.
        /// </summary>
        private readonly ServiceContainer _container;
        private readonly ReelsEngine _reelsEngine;
        /// <summary>
        /// The regular-spin sound model is used for every stop this provider builds.
        /// </summary>
        private readonly IReelSoundModel _regularSpinSoundModel;
        private readonly GameStateMachine<ISpinResponse> _stateMachine;
        private readonly IGameConfig _config;
        private readonly bool _stopReelsSoundImmediately;
        private readonly bool _useSounds;
        private readonly Pulse.Content.IHierarchicContentManager _additionalContentManaget;

        public Game131SlotStopActionProvider(ServiceContainer container, bool useSounds = true, bool stopReelsSoundImmediately = false)
        {
            _container = container;
            // The cast fails at construction if the registered engine is not a ReelsEngine.
            _reelsEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _regularSpinSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _stateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _config = container.GetService<IGameConfigProvider>().GameConfig;
            _additionalContentManaget = container.GetService<ISlotContentManagerProvider>().GetAdditionalContentManager();

            _useSounds = useSounds;
            // With the default false, the spin sound fades out on a stop with no win and is
            // hard-stopped only when there is a win.
            _stopReelsSoundImmediately = stopReelsSoundImmediately;
        }

        /// <summary>
        /// Each call creates a new action, and the stop delay always comes from RegularSpinConfig,
        /// even on free spins.
        /// </summary>
        public AbstractAction GetStopSlotAction(SpinMode mode)
        {
            // ViewReels is passed as the win tapes, so each reel stops on the symbols shown in the
            // response; the mode argument does not change the result.
            return new Game131SlotStopAction(_container, _reelsEngine, _stateMachine.CurrentResponse.ViewReels,
                _stateMachine.CurrentResponse.WinLines,
                _stateMachine.CurrentResponse.WinPositions,
                _config.RegularSpinConfig.SpinStopDelay,
                _regularSpinSoundModel,
                _useSounds, 
                _stopReelsSoundImmediately);
        }
    }
}
