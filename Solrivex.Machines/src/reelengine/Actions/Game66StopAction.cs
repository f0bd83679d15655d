/*
 * Builds the reel-stop sequence for this game and adds cell animations for the special symbol
 * groups of type "TetrisFigure" in the current spin response. For each reel it waits the stop
 * delay, then runs a pre-stop step, then stops the reel, then runs a post-stop step. The pre-stop
 * step may pulse a figure's cells and pause before the figure's last reel lands. The post-stop
 * step plays win or idle states on the figure's cells. A position is a flat index split into reel
 * = p % ReelCount and row = p / ReelCount. Cells are found in the "cells" node by id
 * "cell_{position}". Begin subscribes a SlotStoped handler that ends the spin sound and then
 * unsubscribes itself.
 */
using System;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using reelengine.pcl;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using System.Collections.Generic;
using System.Linq;
using Pulse.Events;

namespace ReelEngine.Actions
{
    public class Game66StopAction : Infra.BuildAction
    {
        protected readonly ReelsEngine _engine;
        protected readonly List<List<int>> _winTapes;
        protected readonly List<Line> _winLines;
        protected readonly int _spinStopDelay;
        private readonly bool _useSounds;
        protected readonly bool _stopReelsSoundImmediately;
        protected readonly IReelSoundModel _reelSounds;
        protected IList<ReelWinPostion> _winPositions;
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        /// <summary>
        /// Looked up once in the constructor from the game node; every cell animation below
        /// searches inside it.
        /// </summary>
        private readonly Node _cellScene;

        public Game66StopAction(ServiceContainer container, ReelsEngine engine, List<List<int>> winTapes, List<Line> winLines, IList<ReelWinPostion> winPositions,
            int spinStopDelay, IReelSoundModel reelSounds, bool useSounds, bool stopReelsSoundImmediately)

        {
            _engine = engine;
            _winTapes = winTapes;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _winLines = winLines ?? new List<Line>();
            _winPositions = winPositions;
            _spinStopDelay = spinStopDelay;
            _reelSounds = reelSounds;
            _useSounds = useSounds;
            _stopReelsSoundImmediately = stopReelsSoundImmediately;
            var slotGame = container.GetService<ISlotGame>();
            _cellScene = slotGame.GameNode.FindById("cells");
        }

        protected override AbstractAction Build()
        {
            List<AbstractAction> actions = new List<AbstractAction>();

            for (int i = 0; i < _engine.InternalConfig.ReelCount; i++)
            {
                    // Every reel, including the first, is preceded by the stop delay.
                    actions.Add(new EmptyIntervalAction(_spinStopDelay));
                actions.Add(GetStopDellay(i));
                actions.Add(Stop(i, _winTapes[i]));
                actions.Add(GetAfterStopAction(i));
            }

            actions.Add(new ConditionAction(() => _engine.IsSlotStoped));

            return new SequenceAction(actions);
        }

        /// <summary>
        /// Gives the figure's rightmost reel a head start: before it lands, the method checks
        /// whether the figure's cells on earlier reels already show one symbol and make up at least
        /// half the figure, and if so pulses every cell of the figure. Example with ReelCount 5 and
        /// positions {2, 7, 8, 13}: the reels are 2, 2, 3, 3, so maxReel is 3 and the filtered
        /// positions are {2, 7}. Since 2 &gt;= 4 / 2, the figure pulses when ViewReels[2][0] equals
        /// ViewReels[2][1].
        /// </summary>
        private AbstractAction GetStopDellay(int reel) {
            bool showWin = false;
            var response = this._gameStateMachine.CurrentResponse;
            // The result is null when the response has no special symbol groups, and then the
            // method returns a single zero-length interval.
            var winsEncountered = response.SpecialSymbolGroups?.Where(x => x.Type == "TetrisFigure").ToList();

            if (winsEncountered != null) {
                List<AbstractAction> actions = new List<AbstractAction>();

                actions.Add(new EmptyIntervalAction(0));
                foreach (var win in winsEncountered) {
                    // maxReel is the rightmost reel the figure covers; figures are handled only
                    // while building the step for that reel.
                    int maxReel = win.Positions.Max(x => (int)(x % _engine.ReelConfig.ReelCount));
                    if (win.Positions.Any(x => (int)(x % _engine.ReelConfig.ReelCount) == reel && reel == maxReel)) {

                        var filteredPosition = win.Positions.Where(x => (int)(x % _engine.ReelConfig.ReelCount) != maxReel).ToList();
                        if (filteredPosition != null && filteredPosition.Count > 0) {
                            var x = (int)(filteredPosition.FirstOrDefault() % _engine.ReelConfig.ReelCount);
                            var y = (int)(filteredPosition.FirstOrDefault() / _engine.ReelConfig.ReelCount);
                            // ViewReels is indexed by reel first and row second, and the first
                            // remaining position supplies the reference symbol.
                            var symbol = response.ViewReels[x][y];
                            if (filteredPosition.All(p => response.ViewReels[(int)(p % _engine.ReelConfig.ReelCount)][(int)(p / _engine.ReelConfig.ReelCount)] == symbol)) {

                                // This uses integer division, so a 5-cell figure needs only 2
                                // cells on earlier reels (5 / 2 = 2).
                                if (filteredPosition.Count >= win.Positions.Count / 2) {
                                    showWin = true;
                                    var animationActions = new List<AbstractAction>();
                                    foreach (var position in win.Positions) {
                                        // Each action captures its own loop position, so every
                                        // lambda targets a different cell.
                                        animationActions.Add(new FuncIntervalAction(() => {
                                            var cell = _cellScene.FindById($"cell_{position}");
                                            cell.StateMachine.SendEvent(new ParamEvent<string>("pulse"));
                                        }, true));
                                    }

                                    // All of one figure's cells get their pulse event at the same
                                    // time.
                                    actions.Add(new ParallelAction(animationActions));
                                }
                            }
                        }


                    }
                }

                if (showWin) {
                    // A single 1500 pause follows the pulses, however many figures qualified,
                    // before the reel is stopped.
                    actions.Add(new EmptyIntervalAction(1500));
                }

                return actions.Count > 0 ? new SequenceAction(actions) : new SequenceAction(new EmptyIntervalAction(0));
            }


            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Runs after a figure's rightmost reel has stopped. If every cell of the figure shows the
        /// same symbol, it plays "win" on the cells one at a time, 100 apart, and sends "play" to
        /// the cells node with each one. Otherwise it sends "idle" to all of the figure's cells
        /// with no gaps.
        /// </summary>
        private AbstractAction GetAfterStopAction(int reel) {
            var response = this._gameStateMachine.CurrentResponse;
            var winsEncountered = response.SpecialSymbolGroups?.Where(x => x.Type == "TetrisFigure").ToList();

            if (winsEncountered != null)
            {
                List<AbstractAction> actions = new List<AbstractAction>();
                foreach (var win in winsEncountered)
                {
                    var maxReel = win.Positions.Max(x => (int)(x % _engine.ReelConfig.ReelCount));
                    if (win.Positions.Any(x => (int)(x % _engine.ReelConfig.ReelCount) == reel && reel == maxReel))
                    {
                        // The first position's symbol is the reference that all positions must
                        // match, including those on the reel just stopped.
                        var x = (int)(win.Positions.First() % _engine.ReelConfig.ReelCount);
                        var y = (int)(win.Positions.First() / _engine.ReelConfig.ReelCount);
                        var symbol = response.ViewReels[x][y];
                        if (win.Positions.All(p =>
                            response.ViewReels[(int)(p % _engine.ReelConfig.ReelCount)]
                                [(int)(p / _engine.ReelConfig.ReelCount)] == symbol)) {
                            foreach (var position in win.Positions) {
                                actions.Add(new FuncIntervalAction(() => {
                                    var cell = _cellScene.FindById($"cell_{position}");
                                    cell.StateMachine.SendEvent(new ParamEvent<string>("win"));
                                    _cellScene.StateMachine.SendEvent(new ParamEvent<string>("play"));
                                }, true));
                                // This gap staggers the win animation cell by cell in position
                                // order.
                                actions.Add(new EmptyIntervalAction(100));
                            }
                        }
                        else {
                            foreach (var position in win.Positions) {
                                actions.Add(new FuncIntervalAction(() => {
                                    var cell = _cellScene.FindById($"cell_{position}");
                                    cell.StateMachine.SendEvent(new ParamEvent<string>("idle"));
                                }, true));
                            }
                        }


                    }
                }

                return actions.Count > 0 ? new SequenceAction(actions) : new SequenceAction(new EmptyIntervalAction(0));
            }


            return new EmptyIntervalAction(0);
        }

        protected void OnSlotStoped()
        {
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
        /// Wraps the engine's StopReel call for one reel as a sequence step.
        /// </summary>
        protected AbstractIntervalAction Stop(int reel, List<int> winTapes)
        {
            return new FuncIntervalAction(() => _engine.StopReel(reel, winTapes), true);
        }
    }
}
