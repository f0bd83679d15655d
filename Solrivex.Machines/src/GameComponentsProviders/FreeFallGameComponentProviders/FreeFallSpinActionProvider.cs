/*
 * Builds the action that starts a free-fall spin, using the free-fall reels engine, the collapsing
 * config and the regular-spin sound model resolved once at construction.
 */
using ReelEngine.Actions;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using Pulse;
using Pulse.Actions;
using ReelEngine.GameComponents;
using Solrivex.Machines.Slots.Config;
using Solrivex.Machines.Slots.FreeFallReelsEngine;
using Solrivex.Machines.Slots.FreeFallReelsEngine.Actions;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.FreeFallGameComponentProviders
{
    /// <summary>
    /// Provider for spin action
    /// </summary>
    internal class FreeFallSpinActionProvider : GameComponentProvider, ISpinActionProvider
    {
        #region Private vars
        private readonly CollapsingGameConfig _config;
        private readonly FreeFallReelsEngine.FreeFallReelsEngine _reelsEngine;
        private readonly IReelSoundModel _reelSounds;
        #endregion

        #region ctor
        public FreeFallSpinActionProvider(ServiceContainer container) : base(container)
        {
            // These are direct casts, so a different engine or config type in the container throws
            // InvalidCastException at construction.
            _reelsEngine = (FreeFallReelsEngine.FreeFallReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _config = (CollapsingGameConfig)container.GetService<IGameConfigProvider>().GameConfig;
            var ReelSoundModelProvider = container.GetService<IReelSoundModelProvider>();
            _reelSounds = ReelSoundModelProvider.RegularSpinsSoundModel;
        }

        #endregion

        #region ISpinActionProvider members

        /// <summary>
        /// The mode is ignored. Each call returns a new FreeFallSpinAction built from the regular
        /// spin config and the regular collapsing config.
        /// </summary>
        public AbstractAction GetStartSlotAction(SpinMode mode)
        {
            return new FreeFallSpinAction(Container, _reelsEngine, _config.RegularSpinConfig, _reelSounds, _config.RegularSpinCollapsingConfig);
        }

        #endregion
    }
}
