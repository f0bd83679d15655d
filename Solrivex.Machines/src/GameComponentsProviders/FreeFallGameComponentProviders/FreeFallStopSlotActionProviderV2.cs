/*
 * Supplies the stop-of-spin action for the free-fall game. Engine, state machine, collapsing
 * config and regular-spin sounds are resolved once at construction. Each GetStopSlotAction call
 * builds a new FreeFallStopActionV2 from them.
 */
using Solrivex.Machines.Slots.Common.CollapseReelEngine;
using Solrivex.Machines.Slots.Config;
using Solrivex.Machines.Slots.FreeFallReelsEngine;
using Solrivex.Machines.Slots.FreeFallReelsEngine.Actions;
using Pulse;
using Pulse.Actions;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.FreeFallGameComponentProviders
{
    internal class FreeFallStopSlotActionProviderV2 : GameComponentProvider, IStopSlotActionProvider
    {
        private readonly CollapsingGameConfig _config;
        private readonly GameStateMachine<ISpinResponse> _stateMachine;
        private readonly FreeFallReelsEngineV2 _reelsEngine;
        private readonly IReelSoundModel _reelSounds;

        public FreeFallStopSlotActionProviderV2(ServiceContainer container) : base(container)
        {
            _reelsEngine = (FreeFallReelsEngineV2) container.GetService<ISlotGameEngineProvider>().GameEngine;
            _stateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _config = (CollapsingGameConfig) container.GetService<IGameConfigProvider>().GameConfig;
            _reelSounds = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
        }

        public AbstractAction GetStopSlotAction(SpinMode mode)
        {
            // ViewReels is read from CurrentResponse at call time, not at construction, so each
            // stop uses the reels of the response current when it is requested.
            return new FreeFallStopActionV2(Container, _reelsEngine, _stateMachine.CurrentResponse.ViewReels,
                _reelSounds, _config.RegularSpinCollapsingConfig, true);
        }
    }
}
