/*
 * Controls the order and timing in which game 198's six reels stop. Reels 0 and 1 stop one after
 * the other. After a wait of _spinStopDelay, reels 2 and 3 stop together in parallel, and then
 * reels 4 and 5 stop in sequence. All other behaviour comes from Game94StopSlotAction.
 */
using System.Collections.Generic;

using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;

using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

using reelengine.pcl.src.GameComponentsProviders;

using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game94;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game198
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    class Game198StopSlotAction : Game94StopSlotAction
    {
        #region CTOR

        public Game198StopSlotAction(ServiceContainer container, ReelsEngine engine, List<List<int>> winTapes, List<Line> winLines, IList<ReelWinPostion> winPositions, int spinStopDelay, IReelSoundModel reelSounds, bool useSounds, bool stopReelsSoundImmediately, int[] perReelSpinStopDelay = null) : base(container, engine, winTapes, winLines, winPositions, spinStopDelay, reelSounds, useSounds, stopReelsSoundImmediately, perReelSpinStopDelay)
        {
        }

        #endregion

        #region Protected methods Override

        /// <summary>
        /// Reels 2 and 3 get no delay of their own because WrapPerReelActions already puts one
        /// _spinStopDelay wait in front of the pair. Giving them the base delay as well would add a
        /// second wait.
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
        /// Indexes 0 to 5 directly, so perReelActions must hold at least six actions, or the List
        /// indexer throws ArgumentOutOfRangeException. The nested SequenceAction makes reels 2 and
        /// 3 start stopping together only once the empty interval has finished.
        /// </summary>
        protected override AbstractAction WrapPerReelActions(List<AbstractAction> perReelActions)
        {
            return new SequenceAction(
                perReelActions[0],
                perReelActions[1],
                new SequenceAction(
                    new EmptyIntervalAction(_spinStopDelay),
                    new ParallelAction(
                        perReelActions[2],
                        perReelActions[3])),
                perReelActions[4],
                perReelActions[5]
                );
        }

        #endregion
    }
}
