/*
 * Builds the action sequence that stops the reels one at a time onto given result tapes. If a
 * chain of matching icons runs through the leading reels, the last reel is first accelerated and
 * shown with static icons. After each other reel stops, anticipation animations play on the
 * qualifying _tntBoxIconId cells of that reel. Begin hooks OnSlotStoped to the engine, and that
 * handler stops the spin sound, resets the reel frame, clears the anticipated positions and
 * unhooks itself. Build must call IsWinPossible before any AnticipationAction, because that call
 * fills _tntBoxPositions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using System.Collections;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using reelengine.pcl.src.GameConfig;
using Pulse.Events;
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game84
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game84StopAction : BuildAction
    {
        /// <summary>
        /// Treats a wild or _tntBoxIconId on either side as matching any icon, and otherwise
        /// compares by value. So Equals(2, 7) is true while Equals(5, 7) is false, and the relation
        /// is not transitive.
        /// </summary>
        public class WinReelsComparer : IEqualityComparer<int>
        {
            private int _wildIconId;
            private int _tntBoxIconId;
            public WinReelsComparer(int wildIconId, int tntBoxIconId)
            {
                _wildIconId = wildIconId;
                _tntBoxIconId = tntBoxIconId;
            }

            public bool Equals(int x, int y)
            {
                if (x == _wildIconId || x == _tntBoxIconId || y == _wildIconId || y == _tntBoxIconId)
                {
                    return true;
                }

                return x == y;
            }

            /// <summary>
            /// A constant hash makes every value collide, so any hashed use falls back entirely to
            /// Equals, as a wild matching everything requires.
            /// </summary>
            public int GetHashCode(int obj)
            {
                return 1;
            }
        }


        private ReelsEngine _reelsEngine;

        /// <summary>
        /// Holds one icon list per reel, indexed as [reel][row]. A cell's flat position is row *
        /// reel count + reel.
        /// </summary>
        private List<List<int>> _winTapes;


        private List<Line> _winLines;
        private int _spinStopDelay;

        private readonly IReelSoundModel _reelSounds;
        private readonly ServiceContainer _container;
        private readonly bool _useSounds;
        private readonly bool _stopReelsSoundImmediately;
        private IAnticipationConfig _anticipationConfig;
        protected readonly IIconModel _iconModel;
        protected readonly ISpinConfig _spinConfig;

        /// <summary>
        /// Filled as reels stop during anticipation, read by the animation steps, and cleared only
        /// in OnSlotStoped, so it accumulates across reels within one stop.
        /// </summary>
        private List<int> _tntPositionsAnticipated = new List<int>();


        private IList<ReelWinPostion> _winPositions;

        /// <summary>
        /// These are static because GetWinPositions is static and compares against them.
        /// </summary>
        private static int _wildIconId = 2;
        private static int _tntBoxIconId = 13;
        /// <summary>
        /// Stays null until IsWinPossible runs in Build.
        /// </summary>
        private List<int> _tntBoxPositions;

        private readonly GameStateMachine<ISpinResponse> _stateMachine;
        private readonly IconAnimationHelper _iconAnimationHelper;
        private readonly GameResourcesProvider _gameResourceProvider;
        private readonly ISoundInstance _iconAnticipationSound;


        public Game84StopAction(
            ServiceContainer container,
            List<List<int>> winTapes,
            List<Line> winLines,
            IList<ReelWinPostion> winPositions,
            int spinStopDelay,
            IReelSoundModel reelSounds,
            bool useSounds,
            bool stopReelsSoundImmediately
        )
        {
            _container = container;
            _reelsEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _anticipationConfig = container.GetService<IGameConfigProvider>().GameConfig.AnticipationConfig;
            _spinConfig = container.GetService<IGameConfigProvider>().GameConfig.RegularSpinConfig;
            _iconModel = container.GetService<IIconModelProvider>().IconModel;
            _stateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _gameResourceProvider = container.GetService<IGameResourcesProvider>() as GameResourcesProvider;
            _iconAnimationHelper = _reelsEngine.IconAnimationHelper;

            _winTapes = winTapes;
            _winLines = winLines ?? new List<Line>();
            _winPositions = winPositions;
            _spinStopDelay = spinStopDelay;
            _reelSounds = reelSounds;
            _useSounds = useSounds;
            _stopReelsSoundImmediately = stopReelsSoundImmediately;

            // Can be null; AnticipationAction then substitutes an empty sound step.
            _iconAnticipationSound = _reelSounds.GetSoundInstance("icon_anticipator");
        }

        protected override AbstractAction Build()
        {
            var isWinPossible = IsWinPossible();
            var stopActions = new List<AbstractAction>();

            for (int r = 0; r < _reelsEngine.InternalConfig.ReelCount; r++)
            {
                // When a win is possible, the last reel is accelerated and switched to static
                // icons before its delay and stop, and it gets no anticipation step. All other
                // reels get delay, stop and then anticipation.
                if (r == _reelsEngine.InternalConfig.ReelCount - 1 && isWinPossible)
                {

                    stopActions.Add(AccelerateAction(r));
                    stopActions.Add(UseOnlyStaticIconsAction(r));
                    stopActions.Add(new EmptyIntervalAction(_spinStopDelay));
                    stopActions.Add(Stop(r, _winTapes[r]));
                }
                else
                {
                    stopActions.Add(new EmptyIntervalAction(_spinStopDelay));
                    stopActions.Add(Stop(r, _winTapes[r]));
                    stopActions.Add(AnticipationAction(r));
                }
            }

            // The remaining cleanup steps follow only once the engine reports the slot stopped.
            stopActions.Add(new ConditionAction(() => { return _reelsEngine.IsSlotStoped; }));

            if (isWinPossible)
            {
                // Passing false undoes the static-icon mode set on the last reel before it
                // stopped.
                stopActions.Add(UseOnlyStaticIconsAction((int)_reelsEngine.InternalConfig.ReelCount - 1, false));
            }

            if (_useSounds)
            {
                stopActions.Add(new FuncIntervalAction(() =>
                  {
                      // AnticipationIcons and AnticipationReels are read as parallel arrays, so
                      // entry i pairs an icon with the reels whose anticipator sound for it is
                      // stopped.
                      for (int i = 0; i < _anticipationConfig.AnticipationIcons.Length; i++)
                      {
                          var icon = _anticipationConfig.AnticipationIcons[i];
                          var reels = _anticipationConfig.AnticipationReels[i];
                          foreach (var reel in reels)
                          {
                              _reelSounds.AnticipatorSound(icon, reel).Stop("default");
                          }
                      }
                  }, true));
            }

            return new SequenceAction(stopActions);
        }
        protected AbstractIntervalAction Stop(int reel, List<int> winTapes) =>
        new FuncIntervalAction(() => _reelsEngine.StopReel(reel, winTapes), true);

        protected AbstractIntervalAction UseOnlyStaticIconsAction(int reel, bool useIcons = true) =>
        new FuncIntervalAction(() => _reelsEngine.DisableBlureIconsOnReel(reel, useIcons), true);

        /// <summary>
        /// Changes the reel's speed from the regular spin speed to SlowDownAnticipatedSpinSpeed
        /// over AcceleratedDuration, with both speeds signed by that reel's direction.
        /// </summary>
        protected AbstractIntervalAction AccelerateAction(int reel) => new FuncIntervalAction(() =>
        {
            _reelsEngine.AccelerateReel(
                reel,
                new Vector2D(0, _spinConfig.SpinSpeed * _spinConfig.Directions[reel]),
                new Vector2D(0, _anticipationConfig.SlowDownAnticipatedSpinSpeed * _spinConfig.Directions[reel]),
                _anticipationConfig.AcceleratedDuration
            );
        }
        , true);

        /// <summary>
        /// A cell qualifies when its icon is an anticipation icon and its flat position is in
        /// _tntBoxPositions. With 5 reels, row 2 of reel 1 gives 2*5+1=11, the same formula
        /// GetWinPositions uses. Each match adds a step that waits for the reel to stop and then
        /// records the position.
        /// </summary>
        public AbstractAction AnticipationAction(int reel)
        {
            var anticipationActions = new List<AbstractAction>();
            for (int wt = 0; wt < _winTapes[reel].Count; wt++)
            {
                var icon = _winTapes[reel][wt];
                var position = wt * _winTapes.Count + reel;
                if (_anticipationConfig.AnticipationIcons.Contains(icon) && _tntBoxPositions.Contains(position))
                {
                    anticipationActions.Add(new SequenceAction(
                        new ConditionAction(() => _reelsEngine.IsReelStoped(reel)),
                        new FuncIntervalAction(() => _tntPositionsAnticipated.Add(position), true)
                    ));
                }
            }
            if (anticipationActions.Any())
            {
                // After all recorded steps, the sound is restarted and the reel frame gets the
                // "anticipation" event in parallel. Then every recorded position, including those
                // from earlier reels, plays its "anticipation" animation for 1000 units before it
                // is stopped.
                anticipationActions.Add(new ConditionAction(() => _reelsEngine.IsReelStoped(reel)));

                AbstractAction soundAction = new EmptyIntervalAction();
                if (_iconAnticipationSound != null)
                {
                    // The sound is stopped before it is played again, so a sound left from an
                    // earlier reel does not overlap.
                    soundAction = new SequenceAction(
                        new StopSoundAction(_iconAnticipationSound),
                        new PlaySoundAction(_iconAnticipationSound));
                }

                anticipationActions.Add(new ParallelAction(soundAction,
                new FuncIntervalAction(() =>
                {
                    var reelFrameEntity = _gameResourceProvider.SlotNode.FindById("reelFrame");
                    reelFrameEntity.StateMachine.SendEvent(new ParamEvent<string>("anticipation"));

                }, true)));

                var startAnticipationActions = new SequenceAction(
                  new FuncIntervalAction(() =>
                  {
                      foreach (var pos in _tntPositionsAnticipated)
                      {
                        var tntBoxEntity = _iconAnimationHelper.GetEntities(pos).FirstOrDefault();
                        _iconAnimationHelper.StartAnimOnEntity(tntBoxEntity, "anticipation", false);
                      }
                  },
                  true),
                  new EmptyIntervalAction(1000),
                  new FuncIntervalAction(() =>
                  {
                      foreach (var pos in _tntPositionsAnticipated)
                      {
                        var tntBoxEntity = _iconAnimationHelper.GetEntities(pos).FirstOrDefault();
                        _iconAnimationHelper.StopAnimOnEntity(tntBoxEntity, "anticipation", false);
                      }
                  },
                  true));

                anticipationActions.Add(startAnticipationActions);

                return new SequenceAction(anticipationActions);
            }
            // An empty action keeps the sequence built in Build uniform when no cell qualifies.
            return new EmptyIntervalAction();
        }

        protected void OnSlotStoped()
        {
            if (_useSounds)
            {
                // Stops abruptly with "stop_sound" when an immediate stop is requested or there
                // are any win lines or win positions; otherwise it fades out.
                if (_stopReelsSoundImmediately || _winLines.Any() || (_winPositions != null && _winPositions.Any()))
                {
                    _reelSounds.StartSpinSound.Stop("stop_sound");
                }
                else
                {
                    _reelSounds.StartSpinSound.Stop("fade_out");
                }
            }

            // Unsubscribing here pairs each Begin with exactly one handled SlotStoped.
            _reelsEngine.SlotStoped -= OnSlotStoped;

            var reelFrame = _gameResourceProvider.SlotNode.FindById("reelFrame");
            reelFrame.StateMachine.SendEvent(new ParamEvent<string>("default"));

            _tntPositionsAnticipated.Clear();
        }

        public override void Begin()
        {
            // The handler is attached before base.Begin starts the actions, so the stop event
            // cannot be missed.
            _reelsEngine.SlotStoped += OnSlotStoped;
            base.Begin();
        }

        protected bool IsWinPossible()
        {
            _tntBoxPositions = GetWinPositions(_winTapes);
            return _tntBoxPositions.Any();
        }

        /// <summary>
        /// Walks the reels from the left. At each step it collects the flat positions of
        /// _tntBoxIconId on the current reel, then intersects the previous reel and the running set
        /// from reel 0 with the next reel. The loop ends when either set is empty or the
        /// second-to-last reel is reached, so the last reel's cells are never collected. Positions
        /// are returned only if the walk advanced past reel 2, which needs at least four reels and
        /// a match running through reels 0 to 2. The method needs at least one reel.
        /// </summary>
        public static List<int> GetWinPositions(List<List<int>> viewReels)
        {
            var intersectReel = 0;
            var comparer = new List<int>(viewReels[intersectReel].Select(x => x));
            var current = new List<int>(viewReels[intersectReel].Select(x => x));
            var result = new List<int>();
            while (comparer.Any() && current.Any() && intersectReel < viewReels.Count - 1)
            {

                var wildBoxPositions = viewReels[intersectReel]
                                        .Select((b, i) => b == _tntBoxIconId ? i : -1)
                                        .Where(i => i != -1)
                                        .ToArray();

                result.AddRange(wildBoxPositions.Select(x => x * viewReels.Count + intersectReel));
                intersectReel++;

                current = CustomIntersect(viewReels[intersectReel - 1].Select(x => x).ToList(), viewReels[intersectReel].Select(x => x).ToList(), new WinReelsComparer(_wildIconId, _tntBoxIconId)).ToList();
                comparer = CustomIntersect(comparer, viewReels[intersectReel].Select(x => x).ToList(), new WinReelsComparer(_wildIconId, _tntBoxIconId)).ToList();
            }

            return intersectReel > 2 ? result : new List<int>();
        }


        /// <summary>
        /// Keeps each distinct value of first that matches some value of second under the comparer,
        /// in first's order. With first [5, 2] and second [7], only the wild 2 is kept. Equals is
        /// called directly, so the constant hash is never used here.
        /// </summary>
        private static List<int> CustomIntersect(List<int> first, List<int> second, IEqualityComparer<int> comparer)
        {
            var result = new List<int>();
            foreach (var icon in first)
            {
                if (second.Any((e) => comparer.Equals(icon, e)))
                {
                    if (!result.Contains(icon))
                    {
                        result.Add(icon);
                    }
                }
            }

            return result;
        }
    }
}
