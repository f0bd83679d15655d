/*
 * Stops the reels one after another with a fixed delay between them, adding an anticipation step
 * after each reel, then waits until the whole slot reports stopped. The icon enumerator's
 * IsStopping flag is raised when the action is built and lowered if the game state machine enters
 * Accelerate. Begin subscribes to the engine's SlotStoped event. That handler ends the spin sound,
 * clears the anticipation symbols and sound, and unsubscribes itself, so each subscription reacts
 * to a single stop.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.ReelsEngine.Actions
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;

    public class StopWithAnticipationAction : BuildAction
    {
        private ReelsEngine _reelsEngine;
        private readonly IAnticipationConfig _anticipationConfig;
        private readonly List<List<int>> _winTapes;
        private readonly List<Line> _winLines;
        private IList<ReelWinPostion> _winPositions;
        private readonly int _spinStopDelay;
        private readonly IReelSoundModel _reelSounds;
        private readonly AnticipationAnimationProvider _anticipationAnimationProvider;
        private readonly ServiceContainer _container;
        private readonly bool _useSounds;
        private readonly bool _stopReelsSoundImmediately;
        private IIconEnumerator _iconEnumerator;

        public StopWithAnticipationAction(ServiceContainer container,
            List<List<int>> winTapes,
            List<Line> winLines,
            IList<ReelWinPostion> winPositions,
            int spinStopDelay,
            IReelSoundModel reelSounds,
            bool useSounds,
            bool stopReelsSoundImmediately)
        {
            _container = container;
            _reelsEngine =
                (ReelsEngine) container
                    .GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>()
                    .GameEngine;
            _anticipationConfig = container
                .GetService<IGameConfigProvider>()
                .GameConfig.AnticipationConfig;

            _anticipationAnimationProvider =
                container.GetService<AnticipationAnimationProvider>();

            _winTapes = winTapes;
            // Null win lines become an empty list so the Any check in OnSlotStoped needs no null
            // test; win positions are kept as given and null-checked there.
            _winLines = winLines ?? new List<Line>();
            _winPositions = winPositions;
            _spinStopDelay = spinStopDelay;
            _reelSounds = reelSounds;
            _useSounds = useSounds;
            _stopReelsSoundImmediately = stopReelsSoundImmediately;

            _reelsEngine =
                (ReelsEngine) container
                    .GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>()
                    .GameEngine;

            var gsm = _container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _iconEnumerator = _reelsEngine.IconsEnumerator;
            // The Accelerate handler is attached only when there is an enumerator whose flag it
            // can reset.
            if (_iconEnumerator != null)
            {
                gsm.Accelerate.Entered += AccelerateEntered;
            }
        }

        protected void AccelerateEntered()
        {
            // The handler removes itself first, so it runs at most once per subscription.
            _container.GetService<IGameStateMachineProvider>().GameStateMachine.Accelerate.Entered -= AccelerateEntered;
            if (_iconEnumerator == null) return;
            _iconEnumerator.IsStopping = false;
        }

        protected override AbstractAction Build()
        {
            var actions = new List<AbstractAction>();
            if (_iconEnumerator != null) _iconEnumerator.IsStopping = true;
            // With 5 reels and a stop delay of 200, the order is: stop reel 0 and its
            // anticipation, wait 200, stop reel 1, and so on. Anticipation steps add their own
            // durations to the gaps.
            for (var i = 0; i < _reelsEngine.InternalConfig.ReelCount; i++)
            {
                if (i > 0)
                {
                    var delay = _spinStopDelay;
                    actions.Add(new EmptyIntervalAction(delay));
                }

                // Win tapes are indexed by reel, so the list needs at least one entry for each
                // configured reel.
                actions.Add(Stop(i, _winTapes[i]));
                if (_anticipationAnimationProvider != null)
                {
                    actions.Add(_anticipationAnimationProvider.AnticipationAction(i));
                }
            }

            // Waits until the engine reports every reel stopped before the sound cleanup below.
            actions.Add(new ConditionAction(() => _reelsEngine.IsSlotStoped));

            if (_useSounds)
            {
                actions.Add(
                    new FuncIntervalAction(() =>
                        {
                            // AnticipationIcons and AnticipationReels are parallel arrays: icon i
                            // is paired with every reel listed in entry i, and each pair's
                            // anticipator sound is stopped.
                            for (int i = 0; i < _anticipationConfig.AnticipationIcons.Length; i++)
                            {
                                int icon = _anticipationConfig.AnticipationIcons[i];
                                foreach (var reelIndex in _anticipationConfig.AnticipationReels[i])
                                {
                                    _reelSounds.AnticipatorSound(icon, reelIndex).Stop("default");
                                }
                            }
                        }
                    )
                );
            }

            return new SequenceAction(actions);
        }

        /// <summary>
        /// Protected so that derived actions can reuse the per-reel stop step with their own tapes.
        /// </summary>
        protected AbstractIntervalAction Stop(int reel, List<int> winTapes)
        {
            return new FuncIntervalAction(() => _reelsEngine.StopReel(reel, winTapes));
        }

        protected void OnSlotStoped()
        {
            if (_useSounds)
            {
                // A hard stop is used when immediate stopping is configured or the spin has any
                // win line or win position; a spin without wins fades the sound out instead.
                if (_stopReelsSoundImmediately
                    || _winLines.Any()
                    || (_winPositions != null && _winPositions.Any())
                   )
                {
                    _reelSounds.StartSpinSound.Stop("stop_sound");
                }
                else
                {
                    _reelSounds.StartSpinSound.Stop("fade_out");
                }
            }

            if (_anticipationAnimationProvider != null)
            {
                _anticipationAnimationProvider.ClearSymbols();
                _anticipationAnimationProvider.StopAccelerationSound();
            }

            _reelsEngine.SlotStoped -= OnSlotStoped;
        }

        public override void Begin()
        {
            // Subscribing before base.Begin attaches the handler before the built steps start
            // issuing reel stops.
            _reelsEngine.SlotStoped += OnSlotStoped;
            base.Begin();
        }
    }
}
