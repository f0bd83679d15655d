/*
 * Tracks free-spin progress lamps and dynamite timers for game 180. Each bonus icon that stops
 * during an ongoing free-spin round lights the next lamp on its reel. When every line of a reel is
 * lit, that reel is recorded in _fullReels and the current timer is marked full, up to
 * _maxDynamites timers. The reel controller calls PreOpen before a door opens and OnReelOpened
 * after it opens; once all timers are full, the lamps are cleared and further stops are ignored
 * until Reset runs at the end of the round. On recovery, lamp state is rebuilt from the
 * HoldPositions group.
 */
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180.Constants;
using Solrivex.Machines.Slots.ReelsEngine.Actions.NodeActions;
using MetroLog;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Fsm;
using Pulse.Scene;
using Pulse;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using reelengine.pcl.src.GameComponentsProviders;
using reelengine.pcl;
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180
{
    public class Game180LampsController
    {
        private static readonly ILogger Logger = LogManagerFactory.DefaultLogManager.GetLogger(nameof(Game180LampsController));

        private readonly Node _root;
        private readonly MultiSceneReelsEngineV2 _reelsEngine;
        private readonly Index _drawableIdIndex;
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        /// <summary>
        /// Lit lamp count per reel, indexed by reel; each entry runs from 0 up to LineCount
        /// (_maxPossibleLampsPerReel).
        /// </summary>
        private readonly int[] _lampsPerReel;
        private int _maxDynamites = 2;
        /// <summary>
        /// Number of timers already marked full; it is also the index of the timer that
        /// UpdateDynamiteCounter drives next.
        /// </summary>
        private int _dynamitesFull = 0;
        /// <summary>
        /// Reels whose lamps filled, in the order they filled; PreOpen uses entry 0 for reel 0 and
        /// entry 1 for any other reel.
        /// </summary>
        private List<int> _fullReels = new List<int>();
        private readonly uint _maxPossibleLampsPerReel;
        private readonly int _uiModeUpdateDelay;

        /// <summary>
        /// Set to false after all timers are full and a reel has opened; OnStopped then lights no
        /// lamps until Reset.
        /// </summary>
        private bool _active;

        public Game180LampsController(ServiceContainer serviceContainer)
        {
            _root = serviceContainer.GetService<ISlotGame>()
                                    .GameNode;
            _uiModeUpdateDelay = serviceContainer.GetService<Constants.Game180Constants>()
                                                 .UIModeUpdateDelay;
            _reelsEngine = (MultiSceneReelsEngineV2)serviceContainer.GetService<ISlotGameEngineProvider>()
                                                                    .GameEngine;

            _drawableIdIndex = _reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex");
            _gameStateMachine = serviceContainer.GetService<IGameStateMachineProvider>()
                                                .GameStateMachine;
            _lampsPerReel = new int[_reelsEngine.ReelConfig.ReelCount];
            _dynamitesFull = 0;
            _maxPossibleLampsPerReel = _reelsEngine.ReelConfig
                                                   .LineCount;

            _active = true;

            CreateSubscriptions();
        }

        /// <summary>
        /// Timer nodes are looked up as timer_0, timer_1 and so on, matching the order in which
        /// dynamites fill.
        /// </summary>
        private Node GetTimer(int number)
        {
            return _root.FindById($"timer_{number}");
        }

        private void ResetLamps()
        {
            for (int i = 0; i < _lampsPerReel.Length; i++)
            {
                _lampsPerReel[i] = 0;
            }

            DisableLamps();
        }

        /// <summary>
        /// Called at the end of each door-opening sequence. With all timers full the lamps are
        /// cleared and lighting stops; otherwise the current timer is refreshed.
        /// </summary>
        public void OnReelOpened()
        {
            if (_dynamitesFull == _maxDynamites)
            {
                ResetLamps();
                _active = false;
            }
            else
            {
                UpdateDynamiteCounter();
            }
        }

        public void UpdateDynamiteCounter()
        {
            if (_dynamitesFull == _maxDynamites)
            {
                return;
            }

            // Reels whose lamp count reached the line count, e.g. counts {3,1,3} with 3 lines give
            // [0,2].
            List<int> fullReels = _lampsPerReel.Select((lamps, reel) => (lamps, reel))
                                               .Where(lampsReel => lampsReel.lamps == _maxPossibleLampsPerReel)
                                               .Select(lampsReel => lampsReel.reel)
                                               .ToList();

            uint value = 0;
            bool dynamiteFilled = false;
            // No reel has filled since the last call, so the timer shows the progress of the
            // fullest reel still below the line count, e.g. counts {2,1,0} give 2.
            if (fullReels.Count == _fullReels.Count)
            {
                value = (uint)_lampsPerReel.Where(lamps => lamps != _maxPossibleLampsPerReel)
                                           .Max();
            }

            // A reel has filled since the last call, so the timer shows the maximum and the first
            // full reel not yet recorded is appended, which fixes the order PreOpen relies on.
            if (fullReels.Count > _fullReels.Count)
            {
                value = _maxPossibleLampsPerReel;
                dynamiteFilled = true;

                int newFullReel = fullReels.First(reel => !_fullReels.Contains(reel));

                _fullReels.Add(newFullReel);
            }

            Node timer = GetTimer(_dynamitesFull);

            // Timer states are named by zero-based step, so a value of 3 sends step2.
            timer.SendEventIfNeeded($"step{value - 1}");

            // Incremented only after the event, so the timer that just filled receives the full
            // step and later calls drive the next timer.
            if (dynamiteFilled)
            {
                _dynamitesFull++;
            }
        }

        /// <summary>
        /// Lamps are numbered by reel first: position = reel * LineCount + line.
        /// </summary>
        private Node GetLamp(long position)
        {
            return _root.FindById($"lamp{position}");
        }

        /// <summary>
        /// Sends activeAnim to the lamp; when a callback is given it is passed as the completion
        /// action of that event, otherwise the event is sent plainly.
        /// </summary>
        private void EnableLamp(long position, bool immediately, System.Action onEnabled = null)
        {
            Node lamp = GetLamp(position);

            string state = "activeAnim";

            Logger.Trace($"{nameof(EnableLamp)} is called with state {state} for lamp at position {position}, current lamp state: {lamp.StateMachine.GetActiveStates()
                                                                                                                                    .First()
                                                                                                                                    .Id}");

            if (onEnabled == null)
            {
                lamp.SendEvent(state);
            }
            else
            {
                lamp.SendEventWithCompleteAction(state, onEnabled);
            }
        }

        /// <summary>
        /// Restarting the lamp's state machine returns it to its initial, unlit state.
        /// </summary>
        private void DisableLamp(long position)
        {
            Node lamp = GetLamp(position);

            lamp.RestartStateMachine();
        }

        private void DisableLamps()
        {
            for (int reel = 0; reel < _reelsEngine.ReelConfig.ReelCount; reel++)
            {
                for (int line = 0; line < _reelsEngine.ReelConfig.LineCount; line++)
                {
                    long position = reel * _reelsEngine.ReelConfig.LineCount + line;

                    DisableLamp(position);
                }
            }
        }

        /// <summary>
        /// Runs when a finished free-spin round enters Accelerate; it reactivates lighting and
        /// clears the lamps, the timers and the recorded full reels.
        /// </summary>
        private void Reset()
        {
            _active = true;
            ResetLamps();
            ResetDynamiteLamps();
            _fullReels.Clear();
        }

        /// <summary>
        /// Lights the lamp after those already lit on this reel, e.g. with 3 lines and 2 lamps lit
        /// on reel 1 it lights position 5. It then increments the count and refreshes the timer.
        /// </summary>
        private void EnableNextLamp(int reel, bool immediately)
        {
            int currentLamp = _lampsPerReel[reel];
            long nextLampPosition = reel * _maxPossibleLampsPerReel + currentLamp;

            // This lamp completes the reel. The timer is captured here because
            // UpdateDynamiteCounter below increments _dynamitesFull before the lamp animation
            // finishes.
            if (currentLamp + 1 == _reelsEngine.ReelConfig.LineCount && _dynamitesFull < _maxDynamites)
            {
                Node dynamite = GetTimer(_dynamitesFull);
                EnableLamp(nextLampPosition, immediately, () =>
                {
                    if (dynamite != null)
                    {
                        OnAllReelLampsEnabled(reel, dynamite);
                    }
                });
            }
            else
            {
                EnableLamp(nextLampPosition, immediately);
            }

            _lampsPerReel[reel]++;

            UpdateDynamiteCounter();
        }

        /// <summary>
        /// After the last lamp's animation, switches every lamp of the reel and the captured timer
        /// to fullStatic.
        /// </summary>
        private void OnAllReelLampsEnabled(int reel, Node dynamite)
        {
            for (int line = 0; line < _reelsEngine.ReelConfig.LineCount; line++)
            {
                long lampPosition = reel * _reelsEngine.ReelConfig.LineCount + line;

                Node lamp = GetLamp(lampPosition);

                lamp.SendEvent("fullStatic");
            }

            dynamite.SendEvent("fullStatic");
        }

        /// <summary>
        /// Builds the lamp animation played before a door opens: door 0 takes the first full reel
        /// and any other door takes the second. If that reel has not filled, nothing plays;
        /// otherwise all its lamps and the matching timer play full in parallel, each waiting for
        /// its state's duration.
        /// </summary>
        public AbstractAction PreOpen(int reelIndex)
        {
            int reelOrder = reelIndex == 0 ? 0 : 1;
            if (_fullReels.Count <= reelOrder)
            {
                return new EmptyIntervalAction();
            }

            int reel = _fullReels[reelOrder];

            var actions = new List<AbstractAction>();

            string stateName = "full";
            for (int line = 0; line < _maxPossibleLampsPerReel; line++)
            {
                long position = reel * _maxPossibleLampsPerReel + line;

                Node lamp = GetLamp(position);

                actions.Add(new ChangeStateAndWaitDurationAction(lamp, stateName));
            }

            Node timer = GetTimer(reelOrder);
            actions.Add(new ChangeStateAndWaitDurationAction(timer, "full"));

            return new ParallelAction(actions);
        }

        /// <summary>
        /// Turns off every timer and restarts the count from the first timer.
        /// </summary>
        public void ResetDynamiteLamps()
        {
            for (int i = 0; i < _maxDynamites; i++)
            {
                GetTimer(i)
                    .SendEvent("off");
            }

            _dynamitesFull = 0;
        }

        /// <summary>
        /// Rebuilds lamps from the server's HoldPositions group by lighting one lamp immediately on
        /// the owning reel for each held position, so each reel's lit count equals its number of
        /// held positions.
        /// </summary>
        private void RecoverLamps()
        {
            SpecialSymbolGroup holdGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups
                                                            .FirstOrDefault(group => group.Type == "HoldPositions");
            if (holdGroup == null)
            {
                return;
            }

            holdGroup.Positions.ForEach(position =>
                                            EnableNextLamp(_reelsEngine.GetReelByPosition(position.Value), true));
        }

        /// <summary>
        /// Handler for each stopped reel cell. It lights a lamp only while active, for a line
        /// within the visible range, during free spins whose event is not started, and when the
        /// first stopped entity at that cell is a bonus icon.
        /// </summary>
        public void OnStopped(int reel, int line)
        {
            if (!(line >= 0 && line < _reelsEngine.ReelConfig.LineCount) || !_active)
            {
                return;
            }

            ISpinResponse spinResponse = _gameStateMachine.CurrentResponse;

            bool spinChangeStateCondition = spinResponse.IsFreeSpins && spinResponse.FreeSpinsInfo.Event != "started";
            if (!spinChangeStateCondition)
            {
                return;
            }

            int position = _reelsEngine.GetPosition(reel, line);

            Entity symbol = _reelsEngine.GetReelStopedEntities(position, true)
                                        .FirstOrDefault();

            if (symbol == null)
            {
                return;
            }

            var drawableId = symbol.Get<int>(_drawableIdIndex);

            bool isLampIcon = Game180Icons.IsBonus(drawableId);

            if (isLampIcon)
            {
                EnableNextLamp(reel, false);
            }
        }

        private void CreateSubscriptions()
        {
            // The popup's existing enter action runs in parallel with a sequence that waits
            // UIModeUpdateDelay and then recovers the lamps.
            _gameStateMachine.BeginFreeSpinsPopup.EnterAction = new ParallelAction(_gameStateMachine.BeginFreeSpinsPopup.EnterAction, new SequenceAction(new EmptyIntervalAction(_uiModeUpdateDelay), new FuncIntervalAction(RecoverLamps))
            );

            // Entering Init with a free-spin response restores the lamps after a reload.
            _gameStateMachine.Init.Entered += () =>
            {
                if (_gameStateMachine.CurrentResponse.IsFreeSpins)
                {
                    RecoverLamps();
                }
            };

            // Accelerate with the finished event starts the round-closing spin, so all lamp and
            // timer state is reset.
            _gameStateMachine.Accelerate.Entered += () =>
            {
                if (_gameStateMachine.CurrentResponse.IsFreeSpins
                 && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished")
                {
                    Reset();
                }
            };

            _reelsEngine.EntityStoped += OnStopped;
        }
    }
}
