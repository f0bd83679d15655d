/*
 * Creates a fresh Game114StopSlotAction for each stop request, handing it the current response's
 * view reels as win tapes along with its win lines and win positions. The engine, sound model,
 * state machine and config are resolved once when the provider is built, so the response data is
 * the only part read on each call.
 */
using Pulse;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponentsProviders;
using Pulse.Actions;
using Pulse.Content;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game111
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    internal class Game114StopSlotActionProvider : IStopSlotActionProvider
    {
        private readonly ServiceContainer _container;
        private readonly ReelsEngine _reelsEngine;
        private readonly IReelSoundModel _regularSpinSoundModel;
        private readonly GameStateMachine<ReelEngine.NetAPI.ISpinResponse> _stateMachine;
        private readonly IGameConfig _config;
        private readonly bool _stopReelsSoundImmediately;
        private readonly bool _useSounds;
        private readonly IHierarchicContentManager _additionalContentManaget;

        /// <summary>
        /// By default sounds are on and fade out, unless the caller asks otherwise.
        /// </summary>
        public Game114StopSlotActionProvider(ServiceContainer container, bool useSounds = true,
            bool stopReelsSoundImmediately = false)
        {
            _container = container;
            // The cast requires the registered game engine to be a ReelsEngine and throws
            // InvalidCastException otherwise.
            _reelsEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _regularSpinSoundModel = container.GetService<IReelSoundModelProvider>()
                .RegularSpinsSoundModel;
            _stateMachine = container.GetService<IGameStateMachineProvider>()
                .GameStateMachine;
            _config = container.GetService<IGameConfigProvider>().GameConfig;
            _additionalContentManaget = container.GetService<ISlotContentManagerProvider>()
                .GetAdditionalContentManager();
            _useSounds = useSounds;
            _stopReelsSoundImmediately = stopReelsSoundImmediately;
        }

        public AbstractAction GetStopSlotAction(SpinMode mode)
        {
            // Always uses the regular-spin sound model and the regular-spin stop delay from the
            // game config.
            return new Game114StopSlotAction(_container, _reelsEngine, _stateMachine.CurrentResponse.ViewReels,
                _stateMachine.CurrentResponse.WinLines,
                _stateMachine.CurrentResponse.WinPositions, _config.RegularSpinConfig.SpinStopDelay,
                _regularSpinSoundModel, _useSounds, _stopReelsSoundImmediately);
        }
    }
}
