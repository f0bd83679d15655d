/*
 * Builds the action that starts a spin for this game. The constructor looks up the reels engine,
 * the game state machine, the regular-spin sound model and the game config from the service
 * container once. GetStartSlotAction then creates a new action from those shared references on
 * every call, choosing a respin action for ReSpin and Game170SpinAction for every other mode.
 */
using Pulse;
using Pulse.Actions;
using reelengine.pcl.Actions;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game170.SpinAction
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    internal class Game170SpinActionProvider : ISpinActionProvider
    {
        private readonly ServiceContainer _container;
        private readonly ReelsEngine _reelsEngine;
        private readonly IReelSoundModel _regularSpinSoundModel;
        private readonly ReelEngine.GameConfig.IGameConfig _config;
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly bool _useSounds;

        public Game170SpinActionProvider(ServiceContainer container, bool useSounds = true)
        {
            _container = container;

            // A direct cast is used, so construction throws InvalidCastException if the registered
            // engine is not a ReelsEngine.
            _reelsEngine =
                (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;

            _gameStateMachine =
                container.GetService<IGameStateMachineProvider>().GameStateMachine;

            _regularSpinSoundModel =
                container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;

            _config = container.GetService<IGameConfigProvider>().GameConfig;
            _useSounds = useSounds;
        }

        /// <summary>
        /// No action is cached: every call returns a new instance, so callers may run or dispose
        /// each one on its own.
        /// </summary>
        public AbstractAction GetStartSlotAction(SpinMode spinMode)
        {
            switch (spinMode)
            {
                case SpinMode.Spin:
                    return new Game170SpinAction(_reelsEngine,
                        _gameStateMachine,
                        _config.RegularSpinConfig,
                        _config.FreeSpinConfig,
                        _regularSpinSoundModel,
                        _useSounds);

                // Only the respin path gets the container itself and the respin config, in
                // addition to the regular and free-spin configs that both branches pass.
                case SpinMode.ReSpin:
                    return new RespinAction(_container,
                        _reelsEngine,
                        _gameStateMachine,
                        _config.RegularSpinConfig,
                        _config.FreeSpinConfig,
                        _config.ReSpinConfig,
                        _regularSpinSoundModel, 
                        _useSounds, 
                        true);
                // Any mode other than Spin and ReSpin gets exactly the same action as Spin.
                default:
                    return new Game170SpinAction(_reelsEngine,
                        _gameStateMachine,
                        _config.RegularSpinConfig,
                        _config.FreeSpinConfig,
                        _regularSpinSoundModel,
                        _useSounds);
            }
        }
    }
}
