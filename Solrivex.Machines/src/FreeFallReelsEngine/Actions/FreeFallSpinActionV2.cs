/*
 * Does the same spin-start build as the first engine's version, but against FreeFallReelsEngineV2.
 * It stops and plays the "outgoingSound" instance, then puts one sequence per reel in a parallel
 * action. Each sequence waits that reel's fall delay and then accelerates line entities from the
 * bottom line upward, with IconOutgoingStartDelay between them. The fall delays come from an
 * IFallDelayLogicProvider that is resolved lazily from the service container. Build must set
 * _reelsDelay before Spin reads it. A condition interval on IsSlotAccelerated, with a duration of
 * 2000, runs in parallel with everything else.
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
    internal class FreeFallSpinActionV2 : BuildAction
    {
        private readonly ServiceContainer _container;
        private readonly ISpinConfig _spinConfig;
        private readonly IReelSoundModel _reelSounds;
        private readonly FreeFallReelsEngineV2 _reelsEngine;
        private readonly CollapsingSpinConfig _collapsingSpinConfig;
        private IFallDelayLogicProvider _fallDelayLogicProvider;
        private int[] _reelsDelay;

        /// <summary>
        /// The provider is cached after the first container lookup, so later builds reuse the same
        /// instance.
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

        public FreeFallSpinActionV2(ServiceContainer container, FreeFallReelsEngineV2 reelsEngine, ISpinConfig spinConfig, IReelSoundModel reelSounds, CollapsingSpinConfig collapsingSpinConfig)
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
            // Delays are recomputed on each build, and there must be one entry per reel index used
            // below.
            _reelsDelay = FallDelayLogicProvider.GetReelFallDelay();
            // Both sound actions act on the same instance, and both run in parallel with the reel
            // sequences.
            actionsList.Add(new StopSoundAction(_reelSounds.GetSoundInstance("outgoingSound")));
            actionsList.Add(new PlaySoundAction(_reelSounds.GetSoundInstance("outgoingSound")));
            // Reel count comes from the engine's internal config, so the delay array and reel
            // indexes must agree with it.
            for (int reel = 0; reel < _reelsEngine.InternalConfig.ReelCount; reel++)
            {
                actionsList.Add(Spin(reel));
            }
            // Runs alongside the reels, checking the V2 engine's IsSlotAccelerated flag.
            actionsList.Add(new ConditionIntervalAction(() => _reelsEngine.IsSlotAccelerated).WithDuration(2000));
            return new ParallelAction(actionsList);
        }

        AbstractAction Spin(int reel)
        {
            var actionsList = new List<AbstractAction>();
            // The per-reel start offset. Reels whose delay is 0 begin accelerating at once.
            actionsList.Add(new EmptyIntervalAction(_reelsDelay[reel]));
            // The bottom line goes first. For LineCount 4 the lines run 3, 2, 1, 0, with a pause
            // after each.
            for (int line = (int)_reelsEngine.ReelConfig.LineCount - 1; line >= 0; line--)
            {
                // Captures the current line value for the deferred lambda below.
                int closereLine = line;
                // Speed ramps from zero to (0, SpinSpeed) over AccelerationDuration when this step
                // is reached.
                actionsList.Add(new FuncIntervalAction(() => _reelsEngine.AccelerateEntity(reel, closereLine, new Vector2D(0f, 0f), new Vector2D(0f, _spinConfig.SpinSpeed), _spinConfig.AccelerationDuration), true));
                actionsList.Add(new EmptyIntervalAction(_collapsingSpinConfig.CollapsingParameters.IconOutgoingStartDelay));
            }
            return new SequenceAction(actionsList);
        }

    }
}
