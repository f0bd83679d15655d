/*
 * Hands out a new Game111StopSlotAction for each spin, built from services read once from the
 * container and from the state machine's current response at the moment of the call. Sound use and
 * immediate sound stop are fixed when the provider is created, and the stop delay always comes
 * from the regular spin config.
 */
using Pulse;
using Pulse.Actions;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game111
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    internal class Game111StopSlotActionProvider : IStopSlotActionProvider
    {
        private readonly ServiceContainer _container;
        private readonly ReelsEngine _reelsEngine;
        private readonly IReelSoundModel _regularSpinSoundModel;
        private readonly GameStateMachine<ISpinResponse> _stateMachine;
        private readonly IGameConfig _config;
        private readonly bool _stopReelsSoundImmediately;
        private readonly bool _useSounds;
        private readonly Pulse.Content.IHierarchicContentManager _additionalContentManaget;

        /// <summary>
        /// By default sounds are used and the spin sound fades out unless there are wins.
        /// </summary>
        public Game111StopSlotActionProvider(
            ServiceContainer container,
            bool useSounds = true,
            bool stopReelsSoundImmediately = false)
        {
            _container = container;
            _reelsEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>()
                .GameEngine;

            _regularSpinSoundModel = container.GetService<IReelSoundModelProvider>()
                .RegularSpinsSoundModel;
            _stateMachine = container.GetService<IGameStateMachineProvider>()
                .GameStateMachine;
            _config = container.GetService<IGameConfigProvider>()
                .GameConfig;
            _additionalContentManaget = container.GetService<ISlotContentManagerProvider>()
                .GetAdditionalContentManager();
            _useSounds = useSounds;
            _stopReelsSoundImmediately = stopReelsSoundImmediately;
        }
        public AbstractAction GetStopSlotAction(SpinMode mode)
        {
            // The response is read when this is called, so it must run after the current response
            // is set, or the reels stop on the previous result.
            return new Game111StopSlotAction(_container,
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
