/*
 * Builds the action that stops a free-fall spin. The engine, state machine, config and sound model
 * are resolved once at construction, and the reel layout comes from the current response at the
 * moment a stop is requested.
 */
using Solrivex.Machines.Slots.Config;
using Solrivex.Machines.Slots.FreeFallReelsEngine;
using Solrivex.Machines.Slots.FreeFallReelsEngine.Actions;
using Pulse;
using Pulse.Actions;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.FreeFallGameComponentProviders
{
    /// <summary>
    /// Provides stop slot action
    /// </summary>
    internal class FreeFallStopSlotActionProvider : GameComponentProvider, IStopSlotActionProvider
    {
        #region Private vars

        private readonly CollapsingGameConfig _config;
        private readonly GameStateMachine<ISpinResponse> _stateMachine;
        private readonly FreeFallReelsEngine.FreeFallReelsEngine _reelsEngine;
        private readonly IReelSoundModel _reelSounds;
        #endregion

        #region ctor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="container"></param>
        public FreeFallStopSlotActionProvider(ServiceContainer container) : base(container)
        {
            // Direct casts: a container holding another engine or config type makes construction
            // throw InvalidCastException.
            _reelsEngine = (FreeFallReelsEngine.FreeFallReelsEngine)container.GetService<ISlotGameEngineProvider>()
                .GameEngine;
            _stateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _config = (CollapsingGameConfig)container.GetService<IGameConfigProvider>().GameConfig;
            var ReelSoundModelProvider = container.GetService<IReelSoundModelProvider>();
            _reelSounds = ReelSoundModelProvider.RegularSpinsSoundModel;
        }

        #endregion

        #region IStopSlotActionProvider members

        /// <summary>
        /// The mode is ignored, and the regular collapsing config is used for every stop.
        /// </summary>
        public AbstractAction GetStopSlotAction(SpinMode mode)
        {
            // CurrentResponse is read when this is called, not at construction, so the response
            // must already be set on the state machine or the ViewReels will be stale or missing.
            return new FreeFallStopAction(Container, _reelsEngine, _stateMachine.CurrentResponse.ViewReels, _reelSounds, _config.RegularSpinCollapsingConfig);
        }

        #endregion
    }
}
