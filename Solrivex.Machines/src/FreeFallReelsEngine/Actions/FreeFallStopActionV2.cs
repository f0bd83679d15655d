/*
 * Builds the action that brings a FreeFallReelsEngineV2 to a stop on given symbols. For each reel
 * it makes a sequence that stops the line entities from the bottom line up on that reel's win tape
 * values, with IconOutgoingStartDelay between lines. By default each sequence is preceded by the
 * reel's fall delay. The per-reel sequences are packed by the overridable PackFallActions, which
 * runs them in parallel by default. They run alongside stopping and playing the "fallingSound"
 * instance and a ConditionAction on IsSlotStoped. Subclasses can change packing and per-reel
 * stopping through the virtual methods, and StopWithDelay relies on ReelsDelay having been set by
 * Build.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.Config;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;

namespace Solrivex.Machines.Slots.FreeFallReelsEngine.Actions
{    
    public class FreeFallStopActionV2 : BuildAction
    {
        private readonly ServiceContainer _container;
        private readonly IReelSoundModel _reelSounds;
        protected readonly FreeFallReelsEngineV2 ReelsEngine;
        private readonly CollapsingSpinConfig _collapsingSpinConfig;
        private readonly bool _addDelayBeforeStop;
        /// <summary>
        /// Indexed as [reel][line]. The action needs one list per reel, and each list needs at
        /// least LineCount values.
        /// </summary>
        protected readonly List<List<int>> WinTapes;
        private IFallDelayLogicProvider _fallDelayLogicProvider;
        /// <summary>
        /// Filled in Build. It is protected so subclasses can read the same per-reel delays.
        /// </summary>
        protected int[] ReelsDelay;

        protected IFallDelayLogicProvider FallDelayLogicProvider
        {
            get
            {
                if (_fallDelayLogicProvider == null)
                {
                    _fallDelayLogicProvider = _container.GetService<IFallDelayLogicProvider>();
                }
                return _fallDelayLogicProvider;
            }
        }

        /// <summary>
        /// addDelayBeforeStop defaults to true. Passing false skips the per-reel fall delay, so all
        /// reels start stopping together.
        /// </summary>
        public FreeFallStopActionV2(ServiceContainer container, FreeFallReelsEngineV2 reelsEngine, List<List<int>> winTapes, IReelSoundModel reelSounds, CollapsingSpinConfig collapsingSpinConfig,
            bool addDelayBeforeStop = true)
        {
            _container = container;
            ReelsEngine = reelsEngine;
            _reelSounds = reelSounds;
            _collapsingSpinConfig = collapsingSpinConfig;
            _addDelayBeforeStop = addDelayBeforeStop;
            WinTapes = winTapes;
        }


        protected override AbstractAction Build()
        {
            var fallActions = new List<AbstractAction>();
            // Must be set before the loop, because StopWithDelay indexes it by reel.
            ReelsDelay = FallDelayLogicProvider.GetReelFallDelay();
            for (int reel = 0; reel < ReelsEngine.InternalConfig.ReelCount; reel++)
            {
                // Chooses per reel between a delayed and an immediate stop, using the same flag
                // for every reel.
                fallActions.Add(_addDelayBeforeStop ? StopWithDelay(reel, WinTapes[reel]) : Stop(reel, WinTapes[reel]));
            }

            return new ParallelAction(
                new StopSoundAction(_reelSounds.GetSoundInstance("fallingSound")),
                new PlaySoundAction(_reelSounds.GetSoundInstance("fallingSound")),
                PackFallActions(fallActions),
                new ConditionAction(() => ReelsEngine.IsSlotStoped)
            );
        }

        /// <summary>
        /// Subclasses can replace this to order the reel sequences differently. The base version
        /// starts them all together.
        /// </summary>
        protected virtual AbstractAction PackFallActions(List<AbstractAction> fallActions)
        {
            return new ParallelAction(fallActions);
        }

        /// <summary>
        /// The reel's fall delay, then the line-by-line stop for that reel.
        /// </summary>
        protected AbstractAction StopWithDelay(int reel, List<int> winTape)
        {
            var actionsList = new List<AbstractAction>
            {
                new EmptyIntervalAction(ReelsDelay[reel]),
                Stop(reel, winTape)
            };
            return new SequenceAction(actionsList);
        }

        protected virtual AbstractAction Stop(int reel, List<int> winTape)
        {
            var actionsList = new List<AbstractAction>();
            for (int line = (int)ReelsEngine.ReelConfig.LineCount - 1; line >= 0; line--)
            {
                // A per-iteration copy so the deferred lambda indexes the right line of the tape.
                int closureLine = line;
                actionsList.Add(new FuncIntervalAction(() => ReelsEngine.StopEntity(reel, closureLine, winTape[closureLine]), true));
                actionsList.Add(new EmptyIntervalAction(_collapsingSpinConfig.CollapsingParameters.IconOutgoingStartDelay));
            }
            return new SequenceAction(actionsList);
        }
    }
}
