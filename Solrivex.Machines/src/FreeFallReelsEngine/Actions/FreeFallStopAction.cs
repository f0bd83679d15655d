/*
 * Builds the stop animation as one parallel action. It restarts the falling sound and gives each
 * reel a sequence that waits that reel's fall delay, then calls StopEntity on every line from the
 * bottom up with that line's win tape symbol. A condition holds the whole action open until the
 * engine reports the slot stopped. Delays come from a provider that is resolved lazily, and they
 * are read again on each Build.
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
    /// <summary>
    /// Builds the stop animation for FreeFallReelsEngine; each reel always waits its fall delay
    /// before its symbols drop in.
    /// </summary>
    public class FreeFallStopAction : BuildAction
    {
        private readonly ServiceContainer _container;
        private readonly IReelSoundModel _reelSounds;
        private readonly FreeFallReelsEngine _reelsEngine;
        private readonly CollapsingSpinConfig _collapsingSpinConfig;
        private readonly List<List<int>> _winTapes;
        private IFallDelayLogicProvider _fallDelayLogicProvider;
        private int[] _reelsDelay;

        /// <summary>
        /// The provider is fetched from the container on first access and cached, so later Builds
        /// reuse the same instance.
        /// </summary>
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

        public FreeFallStopAction(ServiceContainer container, FreeFallReelsEngine reelsEngine, List<List<int>> winTapes, IReelSoundModel reelSounds, CollapsingSpinConfig collapsingSpinConfig)
        {
            _container = container;
            _reelsEngine = reelsEngine;
            _reelSounds = reelSounds;
            _collapsingSpinConfig = collapsingSpinConfig;
            _winTapes = winTapes;
        }


        protected override AbstractAction Build()
        {
            var actionsList = new List<AbstractAction>();
            // The delays are read on every Build, and the array must hold at least ReelCount
            // entries or Stop indexes past its end.
            _reelsDelay = FallDelayLogicProvider.GetReelFallDelay();
            // Restarts the falling sound from the beginning for this stop.
            actionsList.Add(new StopSoundAction(_reelSounds.GetSoundInstance("fallingSound")));
            actionsList.Add(new PlaySoundAction(_reelSounds.GetSoundInstance("fallingSound")));
            for (int reel = 0; reel < _reelsEngine.InternalConfig.ReelCount; reel++)
            {
                // _winTapes is indexed by reel, so it needs at least ReelCount lists.
                actionsList.Add(Stop(reel, _winTapes[reel]));
            }
            // Keeps the action running until the engine reports every reel stopped.
            actionsList.Add(new ConditionAction(() => _reelsEngine.IsSlotStoped));
            return new ParallelAction(actionsList);
        }

        /// <summary>
        /// winTape must have an entry for each line; lines stop from the bottom up, separated by
        /// IconOutgoingStartDelay.
        /// </summary>
        private AbstractAction Stop(int reel, List<int> winTape)
        {
            var actionsList = new List<AbstractAction>();
            actionsList.Add(new EmptyIntervalAction(_reelsDelay[reel]));
            for (int line = (int)_reelsEngine.ReelConfig.LineCount - 1; line >= 0; line--)
            {
                // Copies the loop variable so each deferred StopEntity call uses its own line and
                // symbol instead of the final loop value.
                int closereLine = line;
                actionsList.Add(new FuncIntervalAction(() => _reelsEngine.StopEntity(reel, closereLine, winTape[closereLine]), true));
                actionsList.Add(new EmptyIntervalAction(_collapsingSpinConfig.CollapsingParameters.IconOutgoingStartDelay));
            }
            return new SequenceAction(actionsList);
        }
    }
}
