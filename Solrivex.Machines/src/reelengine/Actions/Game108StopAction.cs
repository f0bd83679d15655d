/*
 * Builds the reel-stop sequence for this game and picks one of three timings from the scatter
 * animation component it gets from the service container. The reel stops are collected first. When
 * the main animation is enabled, they run back to back after a 2550 lead-in, in parallel with that
 * animation. When only the fake animation is enabled, they keep the usual delays between reels and
 * start after a 1000 lead-in. Otherwise the reels simply stop in sequence, and in every case the
 * sequence ends by waiting for the engine to report the slot stopped.
 */
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game108;

namespace ReelEngine.Actions
{
    public class Game108StopAction : StopAction
    {
        protected readonly Game108ScatterRandomAnimationComponent _scatterAnimationProvider;

        public Game108StopAction(ServiceContainer container, ReelsEngine engine, List<List<int>> winTapes, List<Line> winLines, IList<ReelWinPostion> winPositions,
            int spinStopDelay, IReelSoundModel reelSounds, bool useSounds, bool stopReelsSoundImmediately) :
            base(engine, winTapes, winLines, winPositions, spinStopDelay, reelSounds, useSounds, stopReelsSoundImmediately)
        {
            _scatterAnimationProvider = container.GetService<Game108ScatterRandomAnimationComponent>();
        }

        protected override AbstractAction Build()
        {
            var mainActions = new List<AbstractAction>();
            var stopReelsActions = new List<AbstractAction>();

            for (int i = 0; i < _engine.InternalConfig.ReelCount; i++)
            {
                // Reel 0 never gets a delay, and with the main animation enabled no reel does,
                // because the 2550 lead-in replaces the staggering; the fake-animation path still
                // keeps its delays.
                if (i > 0 && !_scatterAnimationProvider.AnimationEnabled)
                {
                    stopReelsActions.Add(new EmptyIntervalAction(_spinStopDelay));
                }
                stopReelsActions.Add(Stop(i, _winTapes[i]));
            }

            if (_scatterAnimationProvider.AnimationEnabled)
            {
                // The lead-in of 255 * 10 = 2550 is in the same unit as _spinStopDelay, and the
                // stops begin only after it while the animation plays alongside.
                mainActions.Add(new ParallelAction(
                    _scatterAnimationProvider.StartHorusAnimation(), 
                    new SequenceAction(
                        new EmptyIntervalAction(255 * 10),
                        new SequenceAction(stopReelsActions))
                    )
                );
            }
            else if (_scatterAnimationProvider.FakeAnimationEnabled)
            {
                mainActions.Add(new ParallelAction(
                    _scatterAnimationProvider.StartHorusFakeAnimation(),
                    new SequenceAction(
                        new EmptyIntervalAction(1000),
                        new SequenceAction(stopReelsActions))
                    )
                );
            }
            else
            {
                mainActions.Add(new SequenceAction(stopReelsActions));
            }

            // Holds the whole action open until _engine.IsSlotStoped is true, so it finishes only
            // after the engine reports every reel stopped.
            mainActions.Add(new ConditionAction(() => _engine.IsSlotStoped));

            return new SequenceAction(mainActions);
        }

    }
}
