/*
 * Resolves the engine, state machine, regular-spin sound model and game config from the container
 * once, then maps each requested spin mode to a newly built start action. Game131SpinAction gets
 * both the regular and free-spin configs and decides from the current response whether to run its
 * respin path. RespinAction also receives the container, the respin config and a fixed true
 * argument. Every field but the container is protected and the method is virtual, so a subclass
 * can change the mapping while reusing the resolved services.
 */
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Pulse;
using Pulse.Actions;
using reelengine.pcl.Actions;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game131
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    /// <summary>
    /// Chooses the start action by spin mode; Regular and any unlisted mode use the game-specific
    /// spin action, Respin uses the shared RespinAction.
    /// </summary>
    public class Game131SpinActionProvider : ISpinActionProvider
    {
        /// <summary>
        /// Kept only to be handed to RespinAction.
        /// </summary>
        private readonly ServiceContainer _container;
        protected readonly ReelsEngine _reelsEngine;
        protected readonly IReelSoundModel _regularSpinSoundModel;
        protected readonly IGameConfig _config;
        /// <summary>
        /// Game131SpinAction reads CurrentResponse from this state machine while building its
        /// sequence, so a response must be present by then.
        /// </summary>
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly bool _useSounds;

        public Game131SpinActionProvider(ServiceContainer container, bool useSounds = true)
        {
            _container = container;
            // The cast fails at construction if the registered engine is not a ReelsEngine.
            _reelsEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            // The regular-spin sound model is passed to every mode, including respins.
            _regularSpinSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _config = container.GetService<IGameConfigProvider>().GameConfig;

            // With false, Game131SpinAction adds no spin-sound step.
            _useSounds = useSounds;
        }

        public virtual AbstractAction GetStartSlotAction(SpinMode spinMode)
        {
            switch (spinMode)
            {
                case SpinMode.Spin:
                    return new Game131SpinAction(
                        _reelsEngine,
                        _gameStateMachine,
                        _config.RegularSpinConfig,
                        _config.FreeSpinConfig,
                        _regularSpinSoundModel,
                        _useSounds
                    );
                // This is the only mode that receives the container and the respin config.
                case SpinMode.ReSpin:
                    return new RespinAction(
                        _container,
                        _reelsEngine,
                        _gameStateMachine,
                        _config.RegularSpinConfig,
                        _config.FreeSpinConfig,
                        _config.ReSpinConfig,
                        _regularSpinSoundModel,
                        _useSounds,
                        true
                    );
                // Builds exactly the same action as the Spin case; the mode itself is not passed
                // on, so the action cannot tell the two apart.
                default:
                    return new Game131SpinAction(
                        _reelsEngine,
                        _gameStateMachine,
                        _config.RegularSpinConfig,
                        _config.FreeSpinConfig,
                        _regularSpinSoundModel,
                        _useSounds
                    );
                    
            }
        }
    }
}
