/*
 * Works out per-reel fall delays for a collapsing reel game. When an "accelerate" state is active
 * it hands the whole job to the inherited provider. Otherwise it counts the reels that will fall
 * and asks the inherited GetDelaysForReelCount for that many delays. During a "Collapse" state,
 * the reels that fall are the distinct reels holding the current collapse round's positions; at
 * any other time, every reel falls. Both state checks read the active states of the shared game
 * state machine at call time.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common.CollapseReelEngine;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game162;
using Pulse;
using ReelEngine.GameStateMachine;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game178
{
    public class Game178FallDelayLogicProvider : Game162FallDelayLogicProvider
    {
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly CollapseReelsEngineV2 _reelsEngine;

        /// <summary>
        /// Fixes the inherited delay coefficient at 1 for this game; how the coefficient shapes the
        /// delays is decided in the base class.
        /// </summary>
        protected override int BaseDelayCoefficient
        {
            get { return 1; }
        }

        public Game178FallDelayLogicProvider(ServiceContainer serviceContainer) : base(serviceContainer)
        {
            // The cast requires the registered game engine to be a CollapseReelsEngineV2; any
            // other engine throws InvalidCastException during construction.
            _reelsEngine = (CollapseReelsEngineV2) serviceContainer.GetService<ISlotGameEngineProvider>().GameEngine;
            _gameStateMachine = serviceContainer.GetService<IGameStateMachineProvider>().GameStateMachine;
        }

        private bool IsAccelerate
        {
            get { return _gameStateMachine.RootState.AnyActiveState("accelerate"); }
        }

        private bool IsCollapse
        {
            get { return _gameStateMachine.RootState.AnyActiveState("Collapse"); }
        }


        /// <summary>
        /// Returns reel indices, not positions; only the count of the list is used by
        /// GetReelFallDelay, so its order does not matter.
        /// </summary>
        private List<int> GetFallingReels()
        {
            if (IsCollapse)
            {
                var spinResponse = _gameStateMachine.CurrentResponse.AdditionalData as InternalCollapsingSpecGroup;
                // A set is used so a reel with several collapsed positions counts once; positions
                // on reels 0, 0 and 2 give two falling reels.
                var falledReels = new HashSet<int>();
                foreach (int position in spinResponse.CurrentRound.Positions)
                {
                    falledReels.Add(_reelsEngine.GetReelByPosition(position));
                }
                return falledReels.ToList();
            }

            var reels = new List<int>();
            for (int i = 0; i < _reelsEngine.InternalConfig.ReelCount; i++)
            {
                reels.Add(i);
            }
            return reels;
        }

        public override int[] GetReelFallDelay()
        {
            // Acceleration is checked before collapse, so an accelerated collapse still uses the
            // base delays.
            if (IsAccelerate)
                return base.GetReelFallDelay();

            var reels = GetFallingReels();
            // Only the number of falling reels reaches GetDelaysForReelCount, not which reels they
            // are.
            var delays = GetDelaysForReelCount((uint)reels.Count);
            return delays;
        }
    }
}
