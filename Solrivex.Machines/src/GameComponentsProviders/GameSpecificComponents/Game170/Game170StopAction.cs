/*
 * Stops the reels one by one onto their result tapes, then waits for the engine to report the slot
 * stopped. Build assembles the sequence: each reel gets a stop step, and some reels also get a
 * delay before it and an anticipation animation after it. Build also sets the icon enumerator's
 * IsStopping flag, and the Accelerate state clears it again. Begin subscribes OnSlotStopped to the
 * engine's SlotStoped event. That handler ends the spin sound, clears anticipation symbols and
 * sound, and then unsubscribes itself.
 */
using System.Collections.Generic;
using System.Linq;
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
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game170
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    internal class Game170StopAction : BuildAction
    {
        private readonly ExtendedGameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly ReelsEngine _reelsEngine;
        private readonly List<List<int>> _winTapes;
        private readonly List<Line> _winLines;
        private readonly int _spinStopDelay;
        private readonly IReelSoundModel _reelSounds;
        private readonly AnticipationAnimationProvider _anticipationAnimationProvider;
        private readonly bool _useSounds;
        private readonly bool _stopReelsSoundImmediately;
        private readonly IAnticipationConfig _anticipationConfig;
        private readonly IList<ReelWinPostion> _winPositions;
        private readonly IIconEnumerator _iconEnumerator;

        public Game170StopAction(ServiceContainer container, List<List<int>> winTapes, List<Line> winLines,
            IList<ReelWinPostion> winPositions, int spinStopDelay, IReelSoundModel reelSounds, bool useSounds,
            bool stopReelsSoundImmediately)
        {
            _reelsEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as ReelsEngine;
            _anticipationConfig = container.GetService<IGameConfigProvider>().GameConfig.AnticipationConfig;
            _anticipationAnimationProvider = container.GetService<AnticipationAnimationProvider>();
            _winTapes = winTapes;
            // A null winLines becomes an empty list, so OnSlotStopped can call Any() on it without
            // a null check.
            _winLines = winLines ?? new List<Line>();
            _winPositions = winPositions;
            _spinStopDelay = spinStopDelay;
            _reelSounds = reelSounds;
            _useSounds = useSounds;
            _stopReelsSoundImmediately = stopReelsSoundImmediately;

            _reelsEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as ReelsEngine;

            _gameStateMachine =
                container.GetService<IGameStateMachineProvider>().GameStateMachine as
                    ExtendedGameStateMachine<ISpinResponse>;
            var gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

            
            _iconEnumerator = _reelsEngine.IconsEnumerator;
            // The Accelerate handler is added only when the engine has an icon enumerator and
            // StateMachineHooks<Game170StopAction>.FirstFor returns true for this state machine
            // and enumerator. Nothing here removes the handler afterwards.
            if (_iconEnumerator != null && StateMachineHooks<Game170StopAction>.FirstFor(gameStateMachine, _iconEnumerator))
            {
                gameStateMachine.Accelerate.Entered += AccelerateEntered;
            }
        }

        /// <summary>
        /// Clears the IsStopping flag that Build set, so the enumerator no longer reports stopping
        /// once the machine enters Accelerate.
        /// </summary>
        private void AccelerateEntered()
        {
            if (_iconEnumerator == null)
                return;
            _iconEnumerator.IsStopping = false;
        }

        /// <summary>
        /// The step order matters: the stop steps for all reels come first, then the wait on
        /// IsSlotStoped, and the anticipation sounds are stopped only after that wait.
        /// </summary>
        protected override AbstractAction Build()
        {
            List<AbstractAction> actions = new List<AbstractAction>();
            if (_iconEnumerator != null)
                _iconEnumerator.IsStopping = true;
            for (int i = 0; i < _reelsEngine.InternalConfig.ReelCount; i++)
            {
                AddStopActions(i, actions);
            }

            // This step follows every reel's stop step, so the sound step after it comes only once
            // the engine's IsSlotStoped holds.
            actions.Add(new ConditionAction(() => _reelsEngine.IsSlotStoped));

            if (_useSounds)
            {
                actions.Add(new FuncIntervalAction(() =>
                {
                    // AnticipationIcons and AnticipationReels are parallel arrays: index i pairs
                    // icon i with its list of reels. For example, icon 7 at index 0 with reels {2,
                    // 3} stops two anticipator sounds.
                    for (int i = 0; i < _anticipationConfig.AnticipationIcons.Length; i++)
                    {
                        var anticipationIcon = _anticipationConfig.AnticipationIcons[i];
                        foreach (var anticipationReel in _anticipationConfig.AnticipationReels[i])
                        {
                            _reelSounds.AnticipatorSound(anticipationIcon, anticipationReel).Stop("default");
                        }
                    }
                }, true));
            }

            return new SequenceAction(actions);
        }

        protected virtual void AddStopActions(int reel, List<AbstractAction> actions)
        {
            // ReelCount/2u uses integer division. With 5 reels that gives 2, so outside a respin
            // only reels 0 and 1 get the delay and the anticipation animation. During a respin
            // every reel gets them.
            bool hasAnticipation = _gameStateMachine.CurrentResponse.IsRespin ||
                                   reel < _reelsEngine.InternalConfig.ReelCount/2u;

            // Reel 0 never waits, so the first reel stops as soon as the sequence starts. A reel
            // without anticipation follows the previous one with no delay.
            if (reel > 0 && hasAnticipation)
            {
                actions.Add(new EmptyIntervalAction(_spinStopDelay));
            }

            // _winTapes is indexed by reel, so it needs at least ReelCount entries or this line
            // throws.
            actions.Add(Stop(reel, _winTapes[reel]));

            if (_anticipationAnimationProvider != null && hasAnticipation)
            {
                actions.Add(_anticipationAnimationProvider.AnticipationAction(reel));
            }
        }

        private AbstractIntervalAction Stop(int reel, List<int> winTapes)
        {
            // The lambda captures this reel and its tape when the sequence is built, and the stop
            // itself runs only when the sequence reaches this step.
            return new FuncIntervalAction(() => _reelsEngine.StopReel(reel, winTapes), true);
        }

        /// <summary>
        /// If stopReelsSoundImmediately is set, or the result has any win lines or win positions,
        /// the spin sound is cut with "stop_sound"; otherwise it fades out. The handler then
        /// removes itself, so each Begin handles one SlotStoped.
        /// </summary>
        private void OnSlotStopped()
        {
            if (_useSounds)
            {
                if (_stopReelsSoundImmediately
                    || _winLines.Any()
                    || (_winPositions != null && _winPositions.Any()))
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

            _reelsEngine.SlotStoped -= OnSlotStopped;
        }

        public override void Begin()
        {
            // Subscribing before base.Begin ensures the handler is in place before the sequence
            // starts the stop steps.
            _reelsEngine.SlotStoped += OnSlotStopped;
            base.Begin();
        }
    }
}
