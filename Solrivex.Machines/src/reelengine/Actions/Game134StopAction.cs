/*
 * Builds and runs the reel-stop sequence for this game. Reels stop one at a time with the spin
 * stop delay between them, the base-game reel expansion is inserted right after the second reel
 * stops, and a per-reel anticipation action follows each stop when that provider is registered.
 * Building the sequence switches the icon enumerator into stopping mode, and the engine's
 * SlotStoped event switches it back. Begin subscribes that handler, which also chooses how the
 * spin sound ends and then unsubscribes itself.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game134;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace ReelEngine.Actions
{
    public class Game134StopAction : Infra.BuildAction
    {
        protected readonly ReelsEngine _engine;
        protected readonly List<List<int>> _winTapes;
        protected readonly List<Line> _winLines;
        protected readonly int _spinStopDelay;
        protected readonly bool _useSounds;
        protected readonly bool _stopReelsSoundImmediately;
        protected readonly IReelSoundModel _reelSounds;
        protected IList<ReelWinPostion> _winPositions;
        /// <summary>
        /// Filled in the constructor; the property below repeats the container lookup on access
        /// while it is still null.
        /// </summary>
        private Game134ReelExpansionComponent _reelExpansionComponent;
        private Game134ReelExpansionComponent ReelExpansionComponent {
            get {
                if (_reelExpansionComponent == null) {
                    _reelExpansionComponent = _container.GetService<Game134ReelExpansionComponent>();
                }

                return _reelExpansionComponent;
            }
        }

        private readonly ServiceContainer _container;
        private readonly IAnticipationConfig _anticipationConfig;
        private readonly AnticipationAnimationProvider _anticipationAnimationProvider;
        private readonly StoppingIconEnumerator _iconEnumerator;
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        public Game134StopAction(ReelsEngine engine, List<List<int>> winTapes, List<Line> winLines, IList<ReelWinPostion> winPositions,
            int spinStopDelay, IReelSoundModel reelSounds, bool useSounds, bool stopReelsSoundImmediately, ServiceContainer container)
        {
            _container = container;
            _reelExpansionComponent = _container.GetService<Game134ReelExpansionComponent>();
            _engine = engine;
            _winTapes = winTapes;
            // A null winLines becomes an empty list so the Any() check in OnSlotStoped has
            // something to test.
            _winLines = winLines ?? new List<Line>();
            _winPositions = winPositions;
            _spinStopDelay = spinStopDelay;
            _reelSounds = reelSounds;
            _useSounds = useSounds;
            _stopReelsSoundImmediately = stopReelsSoundImmediately;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _anticipationConfig = container.GetService<IGameConfigProvider>().GameConfig.AnticipationConfig;
            _anticipationAnimationProvider = container.GetService<AnticipationAnimationProvider>();

            // Build and OnSlotStoped both set IsStopping on this field, so they need the engine's
            // enumerator to be a StoppingIconEnumerator; the as cast gives null for any other
            // type.
            _iconEnumerator = _engine.IconsEnumerator as StoppingIconEnumerator;
        }

        protected override AbstractAction Build()
        {
            List<AbstractAction> actions = new List<AbstractAction>();

            // Set when the sequence is built and cleared in OnSlotStoped, so it stays true from
            // build until the engine reports the slot stopped.
            _iconEnumerator.IsStopping = true;

            // With 5 reels the order is: stop 0, anticipation 0, delay, stop 1, expansion,
            // anticipation 1, delay, stop 2, and so on up to reel 4, then the stopped condition.
            for(int i = 0; i < _engine.InternalConfig.ReelCount; i++)
            {
                if (i > 0)
                {
                    actions.Add(new EmptyIntervalAction(_spinStopDelay));
                }
                actions.Add(Stop(i, _winTapes[i]));
                // The expansion runs once, right after the second reel is told to stop and before
                // that reel's anticipation action.
                if (i == 1) {
                    actions.Add(ReelExpansionComponent.ExpandReelsInBaseGame());
                }

                // The anticipation provider is optional, so each anticipation step is added only
                // when the container supplied one.
                if (_anticipationAnimationProvider != null) {
                    actions.Add(_anticipationAnimationProvider.AnticipationAction(i));
                }
            }
            actions.Add(new ConditionAction(() => _engine.IsSlotStoped));

            return new SequenceAction(actions);
        }

        protected virtual void OnSlotStoped()
        {
            _iconEnumerator.IsStopping = false;
            if(_useSounds)
            {
                // The spin sound is cut with "stop_sound" when an immediate stop is configured or
                // there is any win line or win position; otherwise it ends with "fade_out".
                if(_stopReelsSoundImmediately || _winLines.Any() || ((_winPositions != null) && _winPositions.Any()))
                {
                    _reelSounds.StartSpinSound.Stop("stop_sound");
                }
                else
                {
                    _reelSounds.StartSpinSound.Stop("fade_out");
                }
            }

            // Unsubscribing here means the handler runs once for each Begin.
            _engine.SlotStoped -= OnSlotStoped;
        }

        public override void Begin()
        {
            // Subscribes before base.Begin starts the sequence, so a SlotStoped raised while the
            // sequence runs reaches OnSlotStoped.
            _engine.SlotStoped += OnSlotStoped;
            base.Begin();
        }

        /// <summary>
        /// Wraps the engine's StopReel call for one reel as a sequence step; it is virtual so a
        /// subclass can change how a reel is stopped.
        /// </summary>
        protected virtual AbstractIntervalAction Stop(int reel, List<int> winTapes)
        {
            return new FuncIntervalAction(() => _engine.StopReel(reel, winTapes), true);
        }
    }
}
