/*
 * Picks the stop action for a spin. If the previous response has a "RespinPositions" group, it
 * switches the engine to respins and runs Game194RespinStopSlotAction on the current response's
 * reels, win lines and win positions. Otherwise it switches to collapse mode and runs
 * LightningFreeFallStopActionV2 with the collapsing config. Each branch switches the engine mode
 * as the first step of its sequence, before the stop action runs.
 */
using Solrivex.Machines.Slots.Common.CollapseReelEngine;
using Solrivex.Machines.Slots.Config;
using Solrivex.Machines.Slots.FreeFallReelsEngine.Actions;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game178;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game194.SlotActions;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game194.SlotActions
{
    class Game194StopActionProvider: GameComponentProvider, IStopSlotActionProvider
    {
        private readonly CollapsingGameConfig _config;
        private readonly FreeFallReelsEngineWithFollowEntitites _reelsEngine;

        private readonly IReelSoundModel _reelSounds;
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        public Game194StopActionProvider(ServiceContainer container) : base(container)
        {
            // The engine and config are cast to concrete types, so the constructor throws
            // InvalidCastException if the container supplies other types.
            _reelsEngine = (FreeFallReelsEngineWithFollowEntitites)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _config = (CollapsingGameConfig) container.GetService<IGameConfigProvider>().GameConfig;
            _reelSounds = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
        }

        public AbstractAction GetStopSlotAction(SpinMode spinMode)
        {
            // Null special symbol groups count as no respin. The respin action is built only when
            // the group exists, and it relies on that group being present.
            var needRespin = _gameStateMachine.PreviousResponse.SpecialSymbolGroups != null 
                             && _gameStateMachine.PreviousResponse.SpecialSymbolGroups.Any(x => x.Type == "RespinPositions");

            if (needRespin)
            {
                // The stop action is built here, but its sequence runs ToRespins first, so the
                // engine is in respin mode before the stop begins.
                return new SequenceAction(
                    new FuncIntervalAction(_reelsEngine.ToRespins),
                    new Game194RespinStopSlotAction(
                        Container, 
                        _reelsEngine,
                        _gameStateMachine.CurrentResponse.ViewReels, 
                        _gameStateMachine.CurrentResponse.WinLines, 
                        _gameStateMachine.CurrentResponse.WinPositions,
                        _config.RegularSpinConfig.SpinStopDelay, 
                        _reelSounds,
                        true, 
                        false, 
                        null
                ));
            }
            
            return new SequenceAction(
                new FuncIntervalAction(_reelsEngine.ToCollapse),
                new LightningFreeFallStopActionV2(
                    Container, 
                    _reelsEngine, 
                    _gameStateMachine.CurrentResponse.ViewReels, 
                    _reelSounds, 
                    _config.RegularSpinCollapsingConfig
                )
            );
        }
    }
}
