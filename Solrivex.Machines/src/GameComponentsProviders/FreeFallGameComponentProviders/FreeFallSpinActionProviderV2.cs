/*
 * Supplies the start-of-spin action for the free-fall game. Engine, collapsing config and
 * regular-spin sounds are resolved once at construction. Each GetStartSlotAction call builds a new
 * FreeFallSpinActionV2 from them with the regular-spin and regular-spin collapsing settings.
 */
using Solrivex.Machines.Slots.Common.CollapseReelEngine;
using Solrivex.Machines.Slots.Config;
using Solrivex.Machines.Slots.FreeFallReelsEngine;
using Solrivex.Machines.Slots.FreeFallReelsEngine.Actions;
using Pulse;
using Pulse.Actions;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.FreeFallGameComponentProviders
{
    internal class FreeFallSpinActionProviderV2 : GameComponentProvider, ISpinActionProvider
    {
        private readonly CollapsingGameConfig _config;
        private readonly FreeFallReelsEngineV2 _reelsEngine;
        private readonly IReelSoundModel _reelSounds;

        public FreeFallSpinActionProviderV2(ServiceContainer container) : base(container)
        {
            // The casts require the container's engine to be a FreeFallReelsEngineV2 and its
            // config a CollapsingGameConfig; otherwise construction throws InvalidCastException.
            _reelsEngine = (FreeFallReelsEngineV2) container.GetService<ISlotGameEngineProvider>().GameEngine;
            _config = (CollapsingGameConfig) container.GetService<IGameConfigProvider>().GameConfig;
            _reelSounds = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
        }

        public AbstractAction GetStartSlotAction(SpinMode mode)
        {
            return new FreeFallSpinActionV2(Container, _reelsEngine, _config.RegularSpinConfig, _reelSounds, _config.RegularSpinCollapsingConfig);
        }
    }
}
