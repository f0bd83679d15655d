/*
 * Spin start action that regroups the per-reel start actions so reels 2 and 3 start together after
 * one shared delay, while the other reels keep their order in the sequence. It takes everything
 * else from Game94SpinAction and changes only the regular-spin delay of those two reels and how
 * the per-reel actions are wrapped.
 */
using System.Collections.Generic;
using Pulse.Actions;
using ReelEngine.Actions;
using ReelEngine.GameComponents;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl.Actions;
using Pulse.Actions.Interval;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game198
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    class Game198SpinAction : Game94SpinAction
    {
        public Game198SpinAction(ReelsEngine engine, GameStateMachine<ISpinResponse> gameStateMachine,
            ISpinConfig regularSpinConfig, ISpinConfig freeSpinConfig, IReelSoundModel reelSounds, bool useSounds,
            float respinSpeedMultiplier = 0.8f, float regularSpeedMultiplier = 1f,
            bool useRegularSpeedForRespins = false)
            : base(engine,
                gameStateMachine, regularSpinConfig, freeSpinConfig, reelSounds, useSounds, respinSpeedMultiplier,
                regularSpeedMultiplier, useRegularSpeedForRespins)
        {
        }

        /// <summary>
        /// Reels 2 and 3 return 0 here; the wait before them comes from the single SpinStartDelay
        /// in WrapPerReelActions. Other reels keep the base delay.
        /// </summary>
        protected override int GetDelayForRegularSpin(int reel)
        {
            switch (reel)
            {
                case 2:
                case 3:
                    return 0;
                default:
                    return base.GetDelayForRegularSpin(reel);
            }
        }

        /// <summary>
        /// Only indices 0 to 5 are used, so the list must hold at least six actions or indexing
        /// throws, and any entries after the sixth are not run. The order is: 0, 1, a
        /// SpinStartDelay wait, 2 and 3 in parallel, then 4 and 5.
        /// </summary>
        protected override AbstractAction WrapPerReelActions(List<AbstractAction> perReelActions)
        {
            return new SequenceAction(new List<AbstractAction>
            {
                perReelActions[0],
                perReelActions[1],
                new SequenceAction(new List<AbstractAction>
                {
                    new EmptyIntervalAction(SpinConfig.SpinStartDelay),
                    new ParallelAction(new List<AbstractAction>
                    {
                        perReelActions[2],
                        perReelActions[3],
                    }),
                }),
                perReelActions[4],
                perReelActions[5],
            });
        }
    }
}
