using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.States;
using ReelEngine.NetAPI;
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.ReelsEngine.Actions.NodeActions;
using reelengine.pcl;
using reelengine.pcl.src.GameStateMachine.States;
using Pulse.Utils;
using Pulse.Fsm;
using Pulse.Scene;
using System.Linq;
using ReelEngine.Actions.Infra;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Solrivex.Machines.Slots.ReelsEngine;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using ReelEngineComponents = ReelEngine.EntityComponents.ComponentNames;
using reelengine.pcl.src.GameComponentsProviders;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game151
{
    /// <summary>
    /// Builds its actions from the current response and stopped reel entities, and hooks them into
    /// state machine states when it is constructed.
    /// </summary>
    public class Game151RespinRowWinComponent : ResponseDependentGameComponentProvider
    {
        private readonly MultiSceneReelsEngine _reelEngine;
        /// <summary>
        /// Pause in milliseconds between the collect, panel update and drop steps of each RowWin
        /// group in CheckPrizes.
        /// </summary>
        private readonly int _collectDelay = 500;
        private Game151WheelComponent _wheelComponent;
        private Game151ProgressPanelComponent _progressPanelComponent;
        private readonly IMultiSceneIconResourceProvider _iconResourceProvider;
        /// <summary>
        /// Positions scanned for collection and drops. The drop logic treats position minus 5 as
        /// the cell above in the same column and position minus 10 as two cells above, so these
        /// five are the lowest row of the grid.
        /// </summary>
        private readonly List<int> _collectPositions = new List<int> { 10, 11, 12, 13, 14 };
        private GameStateMachine<ISpinResponse> _gameStateMachine;
        /// <summary>
        /// Component indices used to read draw index, screen position and icon value from entities,
        /// resolved once from the entity engine.
        /// </summary>
        private Pulse.Entities.Index _drawIndex;
        private Pulse.Entities.Index _positionIndex;
        private Pulse.Entities.Index _iconValueIndex;
        private IFadeReelsProvider _fadeReelsProvider;
        protected readonly IReelSoundModel _reelsSoundModel;
        private Node _gameNode;
        private Node _pressAnim;
        private Node _frame_anim;
        private Node _spray;
        private BitmapTextNode _respin_text;
        private Node _respin_upd;

        public Game151RespinRowWinComponent(ServiceContainer container) : base(container)
        {
            _reelEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngine;
            _iconResourceProvider = container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _wheelComponent = container.GetService<Game151WheelComponent>();
            _progressPanelComponent = container.GetService<Game151ProgressPanelComponent>();
            _drawIndex = _reelEngine.EntityEngine.GetComponentIndex(ReelEngineComponents.DrawableIndex);
            _positionIndex = _reelEngine.EntityEngine.GetComponentIndex(ReelEngineComponents.Position);
            _iconValueIndex = _reelEngine.EntityEngine.GetComponentIndex(ReelEngineComponents.IconValue);
            _fadeReelsProvider = container.GetService<IFadeReelsProvider>();
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _gameNode = container.GetService<ISlotGame>().GameNode;
            _spray = _gameNode.FindById("spray");
            _frame_anim = _gameNode.FindById("frame_anim");
            _pressAnim = _gameNode.FindById("pressAnim");
            _respin_text = _gameNode.FindById<BitmapTextNode>("respin_text");
            _respin_upd = _gameNode.FindById("respin_upd");

            // The existing enter action runs first so the reels have stopped. Then any hanging
            // icons fall, and only after that are prizes checked, so CheckPrizes sees the settled
            // grid.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(_gameStateMachine.Stop.EnterAction,
                new LazyAction(TryDropdownIcons),
                new LazyAction(CheckPrizes));

            // A respin may start with gaps in the bottom rows, so icons are dropped again on
            // entering free spins.
            _gameStateMachine.FreeSpins.EnterAction = new SequenceAction(_gameStateMachine.FreeSpins.EnterAction,
                new LazyAction(TryDropdownIcons));

            // Offset -1 shows one less than the current group's count. For example, a count of 3
            // displays "2".
            _gameStateMachine.FreeSpins.Entered += () =>
            {
                UpdateFsCounterText(-1);
            };

            // Continues only for a "freeRespin" round whose event is "started" or "groupSwitched".
            // Every other popup exit leaves the grid untouched.
            _gameStateMachine.BeginFreeSpinsPopup.Exited += () =>
            {
                if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name != "freeRespin" ||
                    _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin" &&
                    _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started" &&
                    _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "groupSwitched") return;

                UpdateFsCounterText(0);

                // Walks every reel and every line, including the additional lines above the
                // visible area, which start at negative line indices.
                for (int reelIndex = 0; reelIndex < _reelEngine.InternalConfig.ReelCount; reelIndex++)
                {
                    for (int lineIndex = -(int)_reelEngine.InternalConfig.AdditionalUpLines;
                        lineIndex < (_reelEngine.InternalConfig.LineCount - _reelEngine.InternalConfig.AdditionalUpLines);
                        lineIndex++)
                    {
                        var entity = _reelEngine.GetReelStopedEntities(reelIndex, lineIndex, true).FirstOrDefault();
                        var drawIndex = entity.Get<int>(_drawIndex);
                        if (((drawIndex >= 13 && drawIndex <= 28)) && lineIndex >= 0 && lineIndex <= 2)
                        {
                            // Indices 21 to 28 are shifted down by 8 onto 13 to 20, so 21 becomes
                            // 13 and 28 becomes 20. NeedUpdate makes the entity redraw with its
                            // new image.
                            if (drawIndex > 20 && drawIndex < 29)
                            {
                                entity.AddComponent(ReelEngineComponents.DrawableIndex, drawIndex - 8);
                                entity.AddComponent(ReelEngineComponents.NeedUpdate, true);
                            }
                        }
                        else
                        {
                            entity.AddComponent(ReelEngineComponents.DrawableIndex, 12);
                        }
                    }
                }
            };

            // On recovery into a "freeRespin" round, the panel balance is restored from the
            // RespinTotalWin group, the counter is set without animation, and the grid is cleaned
            // as in the popup handler.
            _gameStateMachine.FreeSpinsRecovery.Exited += () =>
            {
                if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name != "freeRespin") return;

                _progressPanelComponent
                    .SetBalanceAction(_gameStateMachine.CurrentResponse
                        .SpecialSymbolGroups.FirstOrDefault(g => g.Type == "RespinTotalWin")
                        .TotalJackPotWin.Value);

                UpdateFsCounterText(-1);

                for (int reelIndex = 0; reelIndex < _reelEngine.InternalConfig.ReelCount; reelIndex++)
                {
                    for (int lineIndex = -(int)_reelEngine.InternalConfig.AdditionalUpLines;
                        lineIndex < (_reelEngine.InternalConfig.LineCount - _reelEngine.InternalConfig.AdditionalUpLines);
                        lineIndex++)
                    {
                        var entity = _reelEngine.GetReelStopedEntities(reelIndex, lineIndex, true).FirstOrDefault();
                        var drawIndex = entity.Get<int>(_drawIndex);
                        // Unlike the popup handler, kept icons keep their draw index here. Only
                        // the cells outside the allowed range or lines are cleared.
                        if (((drawIndex >= 13 && drawIndex <= 28)) && lineIndex >= 0 && lineIndex <= 2)
                        {
                            continue;
                        }
                        entity.AddComponent(ReelEngineComponents.DrawableIndex, 12);
                    }
                }
            };
        }

        /// <summary>
        /// Turns the response's special symbol groups into one sequence. Each RowWin adds collect,
        /// panel update and drop steps, and each WheelWin adds a wheel show, in response order. A
        /// level animation is appended after them when any RowWin exists. With no groups the result
        /// is a zero-length interval.
        /// </summary>
        private AbstractAction CheckPrizes()
        {
            var response = _gameStateMachine.CurrentResponse;
            if (response.SpecialSymbolGroups != null)
            {
                List<AbstractAction> collectWinsSeq = new List<AbstractAction>();
                // A zero-length first step, so the sequence is never empty even when no group type
                // matches.
                collectWinsSeq.Add(new EmptyIntervalAction(0));
                foreach (var symbolGroup in response.SpecialSymbolGroups)
                {
                    switch (symbolGroup.Type)
                    {
                        case "RowWin":
                            // CollectWin is wrapped lazily so it reads the grid after earlier
                            // groups' collect and drop steps have already changed it.
                            collectWinsSeq.Add(new LazyAction(() => CollectWin(symbolGroup)));
                            collectWinsSeq.Add(new EmptyIntervalAction(_collectDelay));
                            collectWinsSeq.Add(_progressPanelComponent.UpdateRespinPanel(symbolGroup));
                            collectWinsSeq.Add(new EmptyIntervalAction(_collectDelay));
                            collectWinsSeq.Add(new LazyAction(TryDropdownIcons));
                            collectWinsSeq.Add(new EmptyIntervalAction(_collectDelay));
                            break;
                        case "WheelWin":
                            collectWinsSeq.Add(ShowWheelIfExist(symbolGroup));
                            break;
                    }
                }

                // The level animation plays once per response, after all group steps, and only
                // when at least one row was won.
                if (response.SpecialSymbolGroups != null &&
                    response.SpecialSymbolGroups.Any(arg => arg.Type == "RowWin"))
                {
                    var level = GetSpecialSymbolsByMarker(CurrentResponse, "RowAndLevelAndNameGroup")?.FirstOrDefault();
                    var levelNum = level?.Positions[0];
                    // levelNum is nullable. When the level group or its positions are missing, the
                    // comparison is false and no animation is added.
                    if (levelNum < 11)
                    {
                        var levelType = level?.Positions[1];
                        var wheelColor = "green";

                        // Maps the level type to a spray colour: 0–2 green, 3–5 white, 6–8 orange,
                        // 9 and above gold. A null levelType fails every comparison and keeps
                        // green.
                        if (levelType < 3) wheelColor = "green";
                        else if (levelType < 6) wheelColor = "white";
                        else if (levelType < 9) wheelColor = "orange";
                        else if (levelType >= 9) wheelColor = "gold";

                        var animSeq = new List<AbstractAction>();
                        animSeq.Add(new ChangeStateAndWaitDurationAction(_spray, wheelColor, "spray_default", 1));

                        // Levels 3, 6 and 9 are the first value of each new colour band, so the
                        // frame animation plays only when the colour changes.
                        if (levelType == 3 ||
                            levelType == 6 ||
                            levelType == 9)
                        {
                            animSeq.Add(new ChangeStateAndWaitDurationAction(_frame_anim, "anim", null, 1));
                        }

                        // Spray and frame animations run in parallel, and the sequence waits for
                        // both.
                        collectWinsSeq.Add(new ParallelAction(animSeq));
                    }
                }

                return new SequenceAction(collectWinsSeq);
            }
            else
            {
                return new EmptyIntervalAction(0);
            }
        }

        /// <summary>
        /// Sets the respin counter to the current free-spins group count plus offset. Offset 0 also
        /// triggers the respin_upd animation, while other offsets change only the text.
        /// </summary>
        private void UpdateFsCounterText(int offset = 0)
        {
            if (offset == 0)
            {
                _respin_upd.StateMachine.SwitchToState("respin_anim");
            }

            // Example: with 4 spins in the group, offset 0 shows "4" and offset -1 shows "3".
            _respin_text.Text = (_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count + offset).ToString();
        }

        /// <summary>
        /// All five bottom cells are animated in parallel. Each one plays its win animation, is
        /// replaced by a moving copy that slides off to the left of the reels, and is left cleared
        /// at 12. After that the press container animates, the group's jackpot win is animated into
        /// the balance panel, and the counter is refreshed.
        /// </summary>
        private AbstractAction CollectWin(SpecialSymbolGroup group)
        {
            List<AbstractAction> act = new List<AbstractAction>();
            List<AbstractAction> reelInertiaAnimSeq = new List<AbstractAction>();
            bool isFirstLineCollect = true;
            foreach (var position in _collectPositions)
            {
                var innerAnimSeq = new List<AbstractAction>();
                // Entity, draw index and position are captured when this action is built, which is
                // when the LazyAction in CheckPrizes runs.
                var entity = _reelEngine.GetReelStopedEntities(position, true).FirstOrDefault();
                // The prize_win sound is stopped before each play, so the five parallel cells
                // restart one sound instead of stacking it.
                innerAnimSeq.Add(new FuncIntervalAction(() =>
                {
                    _reelsSoundModel.GetSoundInstance("prize_win").Stop();
                    _reelsSoundModel.GetSoundInstance("prize_win").Play();
                    _reelEngine.StartAnimation(entity, "anim");
                }));
                innerAnimSeq.Add(new EmptyIntervalAction(_reelEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "anim")));

                var drawIndex = entity.Get<int>(_drawIndex);
                var reel = _reelEngine.GetReelByPosition(position);
                var line = _reelEngine.GetLineByPosition(position);
                var entityPosition = entity.Get<Vector2D>(_positionIndex);
                // The moving copy starts hidden at the source cell's position with the same image
                // and icon value, so swapping it in is not visible.
                Entity movingEntity = _reelEngine.CreateEntity(reel, line, drawIndex, _iconResourceProvider, new string[] { "MovingEntity" });
                movingEntity.AddComponent(ReelEngineComponents.Position, entityPosition);
                movingEntity.AddComponent(ReelEngineComponents.Visible, false);

                if (entity.HasComponent<MultiSceneIconValueDescription>(_iconValueIndex))
                {
                    movingEntity.AddComponent(ReelEngineComponents.IconValue, entity.Get<MultiSceneIconValueDescription>(_iconValueIndex));
                }

                // The copy is registered one step before it is shown. The 50 ms gap gives it a
                // frame to draw before the source cell is cleared.
                innerAnimSeq.Add(new FuncIntervalAction(() =>
                {
                    movingEntity.Register();
                    movingEntity.AddComponent(ReelEngineComponents.NeedUpdate, true);
                }));
                innerAnimSeq.Add(new EmptyIntervalAction(50));
                // The copy becomes visible in the same step that the source stops animating and is
                // set to 12, so exactly one of the two is shown.
                innerAnimSeq.Add(new FuncIntervalAction(() =>
                {
                    movingEntity.AddComponent(ReelEngineComponents.Visible, true);
                    _reelEngine.StopAnimation(entity, "anim");
                    _reelsSoundModel.GetSoundInstance("prize_win").Stop();
                    entity.AddComponent(ReelEngineComponents.DrawableIndex, 12);
                    _pressAnim.StateMachine.SwitchToState("pressOn");
                }));

                Vector2D startpos = entity.Get<Vector2D>(_positionIndex);
                // The first leg nudges left by 9% of the symbol width. With a 200-wide symbol it
                // moves 18 units.
                Vector2D firstMove = startpos + new Vector2D(-(float)(_reelEngine.ReelConfig.SymbolSize.X * 0.09), 0);
                // The quadratic ease-in-out gives 0.125 at t=0.25, 0.5 at t=0.5 and 0.875 at
                // t=0.75 over 1000 ms.
                var firrstmoveAction = new InterpolateIntervalAction<Vector2D>
                {
                    StartValue = startpos,
                    EndValue = firstMove,
                    Duration = 1000,
                    TimeFunction = (x) => (float)(x < 0.5f ? 2 * x * x : 1 - Math.Pow(-2f * x + 2f, 2) / 2),
                    InterpolateFunction = Vector2D.LinearInterpolation,
                };
                firrstmoveAction.ValueChange += (pos) =>
                {
                    movingEntity.AddComponent(ReelEngineComponents.Position, pos);
                };


                // The second leg moves linearly for 1500 ms to one symbol width left of x = 0 at
                // the same height, which takes the copy past the first reel.
                Vector2D endpos = new Vector2D(-_reelEngine.ReelConfig.SymbolSize.X, startpos.Y);

                var action = new InterpolateIntervalAction<Vector2D>
                {
                    StartValue = firstMove,
                    EndValue = endpos,
                    Duration = 1500,
                    InterpolateFunction = Vector2D.LinearInterpolation,
                };
                action.ValueChange += (pos) =>
                {
                    movingEntity.AddComponent(ReelEngineComponents.Position, pos);
                };

                innerAnimSeq.Add(firrstmoveAction);
                innerAnimSeq.Add(action);


                reelInertiaAnimSeq.Add(new SequenceAction(innerAnimSeq));
            }

            // Waits for all five slides to finish before the press container animation starts.
            act.Add(new ParallelAction(reelInertiaAnimSeq));
            act.Add(new ChangeStateAndWaitDurationAction(_pressAnim, "container_anim"));
            // The balance animation starts, and 400 ms later the balance is set to the group's
            // jackpot win. Both calls read TotalJackPotWin.Value at run time.
            act.Add(new SequenceAction(
                new FuncIntervalAction(() =>
                {
                    _progressPanelComponent.EnableBalanceAnimation(group.TotalJackPotWin.Value);
                }),
                new EmptyIntervalAction(400),
                new FuncIntervalAction(() =>
                {
                    _progressPanelComponent.SetBalanceAction(group.TotalJackPotWin.Value);
                })
                ));
            // Waits exactly as long as the balance_upd node's balance_anim enter action, which
            // must be an interval action so it has a duration to read.
            act.Add(new EmptyIntervalAction(
                (_gameNode.FindById("balance_upd")
                .StateMachine
                .FindStateById("balance_anim")
                .EnterAction as AbstractIntervalAction).Duration));

            // Refreshes the respin counter with offset 0, which also plays its update animation.
            act.Add(new FuncIntervalAction(() =>
            {
                if (isFirstLineCollect)
                {
                    UpdateFsCounterText(0);
                    isFirstLineCollect = false;
                }
            }));

            return new SequenceAction(act);
        }

        /// <summary>
        /// The first group marked "RowAndLevelAndNameGroup", or null when the response has none.
        /// </summary>
        private SpecialSymbolGroup GetCurrentRespinsLevel()
        {
            return GetSpecialSymbolsByMarker(CurrentResponse, "RowAndLevelAndNameGroup")?.FirstOrDefault();
        }

        /// <summary>
        /// The current level is read when this action is built, not when the wheel shows. A null
        /// group gives a zero-length interval.
        /// </summary>
        private AbstractAction ShowWheelIfExist(SpecialSymbolGroup group)
        {
            SpecialSymbolGroup wheelInfo = group;
            var currentRespinsLevel = GetCurrentRespinsLevel();
            if (wheelInfo != null)
            {
                var seq = new List<AbstractAction>();
                // Only a "multiplier" wheel passes its first position win as the multiplier. Other
                // subtypes pass 0.
                double mult = wheelInfo.SubType == "multiplier" ? wheelInfo.PositionsWin[0].Value : 0;

                // Missing nullable fields reach ShowWheel as 0 through GetValueOrDefault.
                // ShowWheel is itself called lazily, when this step runs.
                seq.Add(new LazyAction(() => (_wheelComponent.ShowWheel(
                    currentRespinsLevel.SubType,
                    wheelInfo.PreviousSymbolId.GetValueOrDefault(),
                    wheelInfo.SymbolId.GetValueOrDefault(),
                    wheelInfo.CollectCount.GetValueOrDefault(),
                    wheelInfo.SubType,
                    wheelInfo.TotalJackPotWin.GetValueOrDefault(),
                    mult
                ))));
                return new SequenceAction(seq);
            }

            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Makes icons fall into empty cells of the three rows above each bottom position. All
        /// falls of one call run in parallel, and if nothing moves the result is a zero-length
        /// interval.
        /// </summary>
        private AbstractAction TryDropdownIcons()
        {
            var response = _gameStateMachine.CurrentResponse;
            List<AbstractAction> act = new List<AbstractAction>();
            foreach (var position in _collectPositions)
            {
                var entity = _reelEngine.GetReelStopedEntities(position, true).FirstOrDefault();
                var drawIndex = entity.Get<int>(_drawIndex);

                // Bottom cell empty. If the middle is empty too, the top icon falls two lines.
                // Otherwise the middle falls to the bottom, and a non-empty top follows it into
                // the middle.
                if (drawIndex == 12)
                {
                    var pos = position - 5;
                    var onepos = _reelEngine.GetReelStopedEntities(pos, true).FirstOrDefault();
                    var oneposdrawIndex = onepos.Get<int>(_drawIndex);
                    if (oneposdrawIndex == 12)
                    {
                        pos = position - 10;
                        onepos = _reelEngine.GetReelStopedEntities(pos, true).FirstOrDefault();
                        oneposdrawIndex = onepos.Get<int>(_drawIndex);
                        if (oneposdrawIndex != 12)
                            act.Add(MoveDownIcons(pos, position, oneposdrawIndex));
                    }
                    else
                    {
                        // Example: bottom 12, middle 15, top 17 gives two parallel moves, 15 into
                        // the bottom and 17 into the middle. Both use identical delays, so the
                        // middle is blanked at 350 ms before 17 lands in it after the 300 ms fall.
                        var twopos = _reelEngine.GetReelStopedEntities(pos - 5, true).FirstOrDefault();
                        var twoposdrawIndex = twopos.Get<int>(_drawIndex);

                        act.Add(MoveDownIcons(pos, position, oneposdrawIndex));
                        // The top's draw index is read now, before either move runs, so it is the
                        // value that ends up in the middle.
                        if (twoposdrawIndex != 12)
                        {
                            act.Add(MoveDownIcons(pos - 5, pos, twoposdrawIndex));
                        }
                    }
                }
                else
                {

                    var oneposAbove = _reelEngine.GetReelStopedEntities(position - 5, true).FirstOrDefault();
                    var oneoneposDInd = oneposAbove.Get<int>(_drawIndex);
                    // Bottom filled but middle empty, so only the top icon can fall one line into
                    // the middle.
                    if (oneoneposDInd == 12)
                    {
                        var pos = position - 5;
                        var twopos = _reelEngine.GetReelStopedEntities(pos, true).FirstOrDefault();
                        var twoposdrawIndex = twopos.Get<int>(_drawIndex);

                        pos = position - 10;
                        twopos = _reelEngine.GetReelStopedEntities(pos, true).FirstOrDefault();
                        twoposdrawIndex = twopos.Get<int>(_drawIndex);

                        if (twoposdrawIndex != 12)
                        {
                            act.Add(MoveDownIcons(pos, position - 5, twoposdrawIndex));
                        }
                    }

                }
            }
            // An empty list means no cell needs filling this time.
            if (act.Count == 0) return new EmptyIntervalAction(0);

            return new SequenceAction(new AbstractAction[]
            {
                new ParallelAction(act),
            });
        }

        /// <summary>
        /// Animates one icon falling from startPosition to finalPosition in the same reel. A
        /// temporary copy takes the fall, and the final cell receives drawId and the icon value,
        /// while the start cell is cleared to 12. The copy is unregistered at the end.
        /// </summary>
        private AbstractAction MoveDownIcons(int startPosition, int finalPosition, int drawId)
        {
            List<AbstractAction> innerAnimSeq = new List<AbstractAction>();
            var startEntity = _reelEngine.GetReelStopedEntities(startPosition, true).FirstOrDefault();
            var lineStart = _reelEngine.GetLineByPosition(startPosition);
            var reel = _reelEngine.GetReelByPosition(startPosition);

            var lineFinal = _reelEngine.GetLineByPosition(finalPosition);
            var linesCount = lineFinal - lineStart;
            var finalEntity = _reelEngine.GetReelStopedEntities(finalPosition, true).FirstOrDefault();

            Entity movingEntity = _reelEngine.CreateEntity(reel, lineStart, drawId, _iconResourceProvider, new string[] { "MovingEntity" });
            movingEntity.AddComponent(ReelEngineComponents.Position, startEntity.Get<Vector2D>(_positionIndex));
            movingEntity.AddComponent(ReelEngineComponents.Visible, false);
            if (startEntity.HasComponent<MultiSceneIconValueDescription>(_iconValueIndex))
            {
                movingEntity.AddComponent(ReelEngineComponents.IconValue, startEntity.Get<MultiSceneIconValueDescription>(_iconValueIndex));
            }

            // Fading is switched off, then a 300 ms pause runs before the copy appears.
            innerAnimSeq.Add(new FuncIntervalAction(() =>
            {
                _fadeReelsProvider.EnableFade(false);
            }));

            innerAnimSeq.Add(new EmptyIntervalAction(300));

            innerAnimSeq.Add(new FuncIntervalAction(() =>
            {
                movingEntity.Register();
                movingEntity.AddComponent(ReelEngineComponents.NeedUpdate, true);
            }));
            innerAnimSeq.Add(new EmptyIntervalAction(50));
            // Showing the copy and blanking the start cell happen together, so the icon never
            // appears twice or disappears.
            innerAnimSeq.Add(new FuncIntervalAction(() =>
            {
                movingEntity.AddComponent(ReelEngineComponents.Visible, true);
                startEntity.AddComponent(ReelEngineComponents.DrawableIndex, 12);
            }));

            Vector2D startpos = startEntity.Get<Vector2D>(_positionIndex);
            // The end point is linesCount symbol heights below the start, reached linearly in 300
            // ms.
            Vector2D endpos = startpos + new Vector2D(0, _reelEngine.ReelConfig.SymbolSize.Y * linesCount);

            var action = new InterpolateIntervalAction<Vector2D>
            {
                StartValue = startpos,
                EndValue = endpos,
                Duration = 300,
                InterpolateFunction = Vector2D.LinearInterpolation,
            };
            action.ValueChange += (pos) =>
            {
                movingEntity.AddComponent(ReelEngineComponents.Position, pos);
            };
            innerAnimSeq.Add(new FuncIntervalAction(() =>
            {
                _reelsSoundModel.GetSoundInstance("falling_wild").Stop();
                _reelsSoundModel.GetSoundInstance("falling_wild").Play();
            }));
            innerAnimSeq.Add(action);
            // The final cell takes the icon's value and image before the copy is hidden, so the
            // landing spot is already drawn when the copy goes away.
            innerAnimSeq.Add(new FuncIntervalAction(() =>
            {
                _reelsSoundModel.GetSoundInstance("falling_wild").Stop();
                if (movingEntity.HasComponent<MultiSceneIconValueDescription>(_iconValueIndex))
                {
                    finalEntity.AddComponent(ReelEngineComponents.IconValue, movingEntity.Get<MultiSceneIconValueDescription>(_iconValueIndex));
                }
                finalEntity.AddComponent(ReelEngineComponents.DrawableIndex, drawId);
                finalEntity.AddComponent(ReelEngineComponents.NeedUpdate, true);
            }));
            innerAnimSeq.Add(new EmptyIntervalAction(50));
            // After a 50 ms overlap the copy is hidden and unregistered from the entity engine.
            innerAnimSeq.Add(new FuncIntervalAction(() =>
            {
                movingEntity.AddComponent(ReelEngineComponents.Visible, false);
                movingEntity.Unregister();
            }));

            return new SequenceAction(innerAnimSeq);
        }
    }
}
