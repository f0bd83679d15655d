/*
 * Stop action that groups reels by timing. Reels 2, 6 and 7 stop together, in parallel with a
 * chain that stops reels 0, 1, 3, 4 and 5 one after another. When an anticipation provider exists,
 * each reel's stop is preceded by its anticipation animation.
 */
using System.Collections.Generic;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using Pulse.Actions;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game94;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game184.SlotActions
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game184StopSlotAction : Game94StopSlotAction
    {
        public Game184StopSlotAction(ServiceContainer container, ReelsEngine reelsEngine,
            List<List<int>> winTapes, List<Line> winLines, IList<ReelWinPostion> winPositions,
            int spinStopDelay, IReelSoundModel reelSounds, bool useSounds, bool stopReelsSoundImmediately,
            int[] perReelSpinStopDelay) : base(container, reelsEngine, winTapes, winLines, winPositions, spinStopDelay, reelSounds, useSounds, stopReelsSoundImmediately, perReelSpinStopDelay)
        {
        }

        /// <summary>
        /// Runs the anticipation action to completion before the stop. Without a provider, the stop
        /// runs alone.
        /// </summary>
        protected override AbstractAction WithAnticipation(AbstractAction stopReelAction, int reel)
        {
            if (_anticipationAnimationProvider != null)
            {
                return new SequenceAction(_anticipationAnimationProvider.AnticipationAction(reel), stopReelAction);
            }

            return stopReelAction;
        }

        /// <summary>
        /// Needs at least 8 per-reel actions. The whole stop lasts as long as the longest of reel
        /// 2, reel 6, reel 7 and the summed chain of 0, 1, 3, 4 and 5.
        /// </summary>
        protected override AbstractAction WrapPerReelActions(List<AbstractAction> perReelActions)
        {
            return new ParallelAction(perReelActions[2],
                                      perReelActions[6],
                                      perReelActions[7],
                                      new SequenceAction(
                                          perReelActions[0],
                                          perReelActions[1],
                                          perReelActions[3],
                                          perReelActions[4],
                                          perReelActions[5])
                                           );
        }
    }
}
