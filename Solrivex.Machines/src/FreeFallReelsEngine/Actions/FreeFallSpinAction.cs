/*
 * Builds the action that starts a spin on a FreeFallReelsEngine by stopping and playing the
 * "outgoingSound" instance and running one sequence per reel, all inside one parallel action. Each
 * reel's sequence waits that reel's fall delay, then accelerates the reel's line entities one at a
 * time from the bottom line up, pausing between lines. The delays come from an
 * IFallDelayLogicProvider that is looked up in the service container on first use. Build fills
 * _reelsDelay before it calls Spin, and Spin depends on that. A condition interval on the engine's
 * IsSlotAccelerated flag, with a duration of 2000, runs alongside the reel sequences.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.Config;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameConfig;

namespace Solrivex.Machines.Slots.FreeFallReelsEngine.Actions
{
    internal class FreeFallSpinAction : BuildAction
    {
        private readonly ServiceContainer _container;
        private readonly ISpinConfig _spinConfig;
        private readonly IReelSoundModel _reelSounds;
        private readonly FreeFallReelsEngine _reelsEngine;
        private readonly CollapsingSpinConfig _collapsingSpinConfig;
        private IFallDelayLogicProvider _fallDelayLogicProvider;
        private int[] _reelsDelay;

        /// <summary>
        /// Looked up from the container on first access and then cached, so the service only has to
        /// be registered by the time Build first runs, not when the action is constructed.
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

        public FreeFallSpinAction(ServiceContainer container, FreeFallReelsEngine reelsEngine, ISpinConfig spinConfig, IReelSoundModel reelSounds, CollapsingSpinConfig collapsingSpinConfig)
        {
            _container = container;
            _reelsEngine = reelsEngine;
            _reelSounds = reelSounds;
            _spinConfig = spinConfig;
            _collapsingSpinConfig = collapsingSpinConfig;
        }

        protected override AbstractAction Build()
        {
            var actionsList = new List<AbstractAction>();
            // Fetched again on every build. The array is indexed by reel in Spin, so it needs at
            // least ReelCount entries.
            _reelsDelay = FallDelayLogicProvider.GetReelFallDelay();
            // The stop and the play target the same sound instance, and both sit in the parallel
            // list next to the reel sequences.
            actionsList.Add(new StopSoundAction(_reelSounds.GetSoundInstance("outgoingSound")));
            actionsList.Add(new PlaySoundAction(_reelSounds.GetSoundInstance("outgoingSound")));
            for (int reel = 0; reel < _reelsEngine.InternalConfig.ReelCount; reel++)
            {
                actionsList.Add(Spin(reel));
            }
            // Placed in the same parallel list, so it runs concurrently with the reel sequences.
            actionsList.Add(new ConditionIntervalAction(() => _reelsEngine.IsSlotAccelerated).WithDuration(2000));
            return new ParallelAction(actionsList);
        }

        AbstractAction Spin(int reel)
        {
            var actionsList = new List<AbstractAction>();
            // Staggers reels by their own start delay. A zero entry starts the reel immediately.
            actionsList.Add(new EmptyIntervalAction(_reelsDelay[reel]));
            for (int line = (int)_reelsEngine.ReelConfig.LineCount - 1; line >= 0; line--)
            {
                // A separate local per iteration, so each lambda keeps its own line instead of
                // sharing the loop variable.
                int closereLine = line;
                // Accelerates the entity from zero speed to a vertical speed of SpinSpeed over
                // AccelerationDuration. The call is deferred until the sequence reaches this step.
                actionsList.Add(new FuncIntervalAction(() => _reelsEngine.AccelerateEntity(reel, closereLine, new Vector2D(0f, 0f), new Vector2D(0f, _spinConfig.SpinSpeed), _spinConfig.AccelerationDuration), true));
                actionsList.Add(new EmptyIntervalAction(_collapsingSpinConfig.CollapsingParameters.IconOutgoingStartDelay));
            }
            return new SequenceAction(actionsList);
        }

    }
}
