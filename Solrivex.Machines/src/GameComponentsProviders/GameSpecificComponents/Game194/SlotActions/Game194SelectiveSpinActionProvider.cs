/*
 * Builds the action that starts a spin for this game, choosing between respin and cascading reels.
 * The constructor resolves the engine, config, sounds and state machine from the container once.
 * GetStartSlotAction reads the state machine's current response on each call, so it must run after
 * that response is set. Both branches first switch the engine's mode and only then start the spin
 * animation.
 */
#region

using System.Linq;
using Solrivex.Machines.Slots.Common.CollapseReelEngine;
using Solrivex.Machines.Slots.Config;
using Solrivex.Machines.Slots.FreeFallReelsEngine.Actions;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

#endregion

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game194.SlotActions
{
    /// <summary>
    /// Picks the spin animation from the current response: respin reels when it holds a
    /// "RespinPositions" group, cascading reels otherwise.
    /// </summary>
    internal class Game194SelectiveSpinActionProvider : GameComponentProvider, ISpinActionProvider
    {
        /// <summary>
        /// Supplies the regular, free-spin and collapsing spin settings that are passed to the two
        /// spin actions.
        /// </summary>
        private readonly CollapsingGameConfig _config;
        private readonly FreeFallReelsEngineWithFollowEntitites _reelsEngine;

        private readonly IReelSoundModel _reelSounds;
        /// <summary>
        /// Read on every call rather than cached per spin, so each spin sees its own current
        /// response.
        /// </summary>
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        public Game194SelectiveSpinActionProvider(ServiceContainer container) : base(container)
        {
            // The casts need this exact engine and config type to be registered, otherwise they
            // throw at construction.
            _reelsEngine = (FreeFallReelsEngineWithFollowEntitites)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _config = (CollapsingGameConfig) container.GetService<IGameConfigProvider>().GameConfig;
            _reelSounds = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
        }

        public AbstractAction GetStartSlotAction(SpinMode mode)
        {
            // A null group list counts as no respin.
            var needRespin = _gameStateMachine.CurrentResponse.SpecialSymbolGroups != null 
                             && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(x => x.Type == "RespinPositions");
            
            if (needRespin)
            {
                // The sequence runs ToRespins before Game94SpinAction starts, so the spin begins
                // with the engine already in respin mode. The two speed multipliers are passed as
                // they are.
                return new SequenceAction(
                    new FuncIntervalAction(_reelsEngine.ToRespins),
                    new Game94SpinAction(
                        _reelsEngine,
                        _gameStateMachine,
                        _config.RegularSpinConfig,
                        _config.FreeSpinConfig,
                        _reelSounds,
                        true,
                        respinSpeedMultiplier: 0.8f,
                        regularSpeedMultiplier: 0.6f
                    ));
            }
            
            // This path is used when the group list is null or holds no "RespinPositions" group.
            // ToCollapse runs first, then the free-fall spin uses the regular and collapsing
            // configs.
            return new SequenceAction(
                new FuncIntervalAction(_reelsEngine.ToCollapse),
                new FreeFallSpinActionV2(
                    Container,
                    _reelsEngine,
                    _config.RegularSpinConfig,
                    _reelSounds,
                    _config.RegularSpinCollapsingConfig
                )
            );
        }
    }
}
