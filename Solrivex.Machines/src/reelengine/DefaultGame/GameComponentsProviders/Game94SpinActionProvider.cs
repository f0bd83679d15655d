/*
 * Holds two providers for game 94. Game94SpinActionProvider picks the start action:
 * Game94SpinAction for a regular spin and for any unlisted mode, and RespinAction with the respin
 * config for a respin. Game94GameStateMachineWithCustomFreeSpinsProvider builds the game's state
 * machine from the pulse game, a frame pulse, the spin response provider and the connection
 * monitor. It interrupts and disposes that machine on Deinitialize.
 */
using Pulse;
using Pulse.Actions;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl.Actions;
using IGameComponentProvider = ReelEngine.GameComponentsProviders.IGameComponentProvider;
using ReelEngine.Actions;

namespace ReelEngine.DefaultGame.GameComponentsProviders
{
    public class Game94SpinActionProvider : ISpinActionProvider
    {
        /// <summary>
        /// Unlike the other fields, the container is named without an underscore; it is protected
        /// so subclasses can resolve further services from it.
        /// </summary>
        protected readonly ServiceContainer Container;
        protected readonly ReelsEngine _reelsEngine;
        protected readonly IReelSoundModel _regularSpinSoundModel;
        protected readonly IGameConfig _config;
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly bool _useSounds;

        public Game94SpinActionProvider(ServiceContainer container, bool useSounds = true)
        {
            Container = container;
            // Throws InvalidCastException if the registered game engine is not a ReelsEngine.
            _reelsEngine = (ReelsEngine)container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _regularSpinSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            
            _config = container.GetService<IGameConfigProvider>().GameConfig;
            _useSounds = useSounds;
        }

        public virtual AbstractAction GetStartSlotAction(SpinMode spinMode)
        {
            switch (spinMode)
            {
                case SpinMode.Spin:
                    return new Game94SpinAction(_reelsEngine, _gameStateMachine, _config.RegularSpinConfig, _config.FreeSpinConfig, _regularSpinSoundModel, _useSounds);
                case SpinMode.ReSpin:
                    return new RespinAction(Container, _reelsEngine, _gameStateMachine, _config.RegularSpinConfig, _config.FreeSpinConfig, _config.ReSpinConfig,
                        _regularSpinSoundModel, _useSounds, true);
            }
            // Reached for any mode other than Spin and ReSpin, and returns the same action as
            // Spin.
            return new Game94SpinAction(_reelsEngine, _gameStateMachine, _config.RegularSpinConfig, _config.FreeSpinConfig, _regularSpinSoundModel, _useSounds);
        }
    }

    public class Game94GameStateMachineWithCustomFreeSpinsProvider : GameComponentProvider, IGameStateMachineProvider
    {
        public Game94GameStateMachineWithCustomFreeSpinsProvider(ServiceContainer c) : base(c)
        {
            var game = c.GetService<reelengine.pcl.ISlotGame>();
            var pulseGame = game.Game;
            // When the slot game is itself a scene node, its FramePulse drives frames; otherwise
            // the pulse game serves as both pulses.
            var framePulse = game is Pulse.Scene.Node ? ((Pulse.Scene.Node)game).FramePulse : pulseGame;
            var responseProvider = c.GetService<ReelEngine.NetAPI.IResponseProvider<ISpinResponse>>();
            GameStateMachine = new reelengine.pcl.GameStateMachine.Game94GameStateMachineWithCustomFreeSpins<ISpinResponse>(c, pulseGame, framePulse, responseProvider, c.GetService<reelengine.pcl.src.ReelNetApi.IConnectionMonitor>());
        }

        #region IStateMachineProvider implementation
        public GameStateMachine<ISpinResponse> GameStateMachine
        {
            get;
            private set;
        }
        #endregion

        /// <summary>
        /// Runs the base provider's cleanup first, then interrupts the machine and only after that
        /// disposes it.
        /// </summary>
        protected override void Deinitialize()
        {
            base.Deinitialize();
            GameStateMachine.Interrupt();
            GameStateMachine.Dispose();
        }

    }

}
