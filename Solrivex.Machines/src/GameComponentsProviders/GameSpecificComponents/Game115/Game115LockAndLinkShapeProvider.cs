/*
 * Shapes and wheels are placed over the reels during the respin part of free spins, and their wins
 * are paid out with animations. The constructor wraps the enter actions of four game states: the
 * FreeSpinsRecovery, FreeSpins and EndFreeSpinsPopup hooks run after the original action, and the
 * Stop hook runs before it. Each hook uses a LazyAction, so its action list is built from the spin
 * response that is current when the state is entered. Special symbol groups of type "ShapeGroup"
 * become "LL_" overlay scenes or "Wheel_" scenes, each tracked as a model in _createdShapes. That
 * shared list drives overlap removal, lets wheel buttons be turned on and off together, and is
 * emptied when the end-of-free-spins popup is shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Util;
using MetroLog;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Content;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.Common;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game115
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    /// <summary>
    /// Logic of Game115_Traditional.LL_2_1 etc. 
    /// </summary>
    public class Game115LockAndLinkShapeProvider
    {
        /// <summary>
        /// Written to only by ShowWheelAction, when a wheel has no stop step to play.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("Game115LockAndLinkShapeProvider");

        /// <summary>
        /// Kept after construction so TotalWinController can resolve its provider on first use.
        /// </summary>
        private Pulse.ServiceContainer _container;

        /// <summary>
        /// Cast from the same GameEngine as _reelEngine; this typed copy supplies
        /// ReelConfig.ReelCount for sorting and GetPosition for overlap positions.
        /// </summary>
        private MultiSceneReelsEngine _reelsEngine;
        private GameStateMachine<ISpinResponse> _gameStateMachine;
        private ISlotContentManagerProvider _slotContentManagerProvider;
        private IGameResourcesProvider _gameResourcesProvider;

        /// <summary>
        /// Models of every shape and wheel scene currently attached to a holder. CreateShapeEntity
        /// and CreateWheelEntity add to it, overlap handling and RemoveShapes drop from it, and
        /// models with a StepToExecute are treated as wheels by ChangeActiveStateOnWheels.
        /// </summary>
        private List<Game115ShapeScenePositionModel> _createdShapes;
        private SlotSession _slotSession;

        protected readonly ReelsEngine _reelEngine;

        protected ITotalWinController _totalWinController;
        protected Game115JackPotPopupProvider _jackPotPopupProvider;

        private readonly IHierarchicContentManager _overlayObjectsContentManager;

        /// <summary>
        /// Resolved lazily and cached, so the total win controller provider only has to be
        /// registered by the time the first win is shown, not when this object is built.
        /// </summary>
        protected ITotalWinController TotalWinController
        {
            get
            {
                if (_totalWinController == null)
                {
                    _totalWinController = _container.GetService<ITotalWinControllerProvider>().Controller;
                }

                return _totalWinController;
            }
        }

        public Game115LockAndLinkShapeProvider(Pulse.ServiceContainer container, IHierarchicContentManager overlayObjectsContentManager)
        {
            _container = container;
            _overlayObjectsContentManager = overlayObjectsContentManager;
            // A hard cast, so construction throws if the game engine is not a
            // MultiSceneReelsEngine.
            _reelsEngine = (MultiSceneReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _slotContentManagerProvider = _container.GetService<ISlotContentManagerProvider>();
            _gameResourcesProvider = _container.GetService<IGameResourcesProvider>();
            _slotSession = _container.GetService<SlotSession>();
            _reelEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _jackPotPopupProvider = _container.GetService<Game115JackPotPopupProvider>();

            // The original enter action runs first; the lazy wrapper defers reading
            // CurrentResponse until the state is actually entered, which a direct call here could
            // not do.
            _gameStateMachine.FreeSpinsRecovery.EnterAction =
                new SequenceAction(
                    _gameStateMachine.FreeSpinsRecovery.EnterAction,
                    new LazyAction(() => new ParallelAction(ReplaceObjectOnStartRespin()))
                    );

            // Passing true limits the rebuild to a respin group whose UsedCount is still 0, so
            // shapes are recreated only at the start of the group.
            _gameStateMachine.FreeSpins.EnterAction =
                new SequenceAction(
                    _gameStateMachine.FreeSpins.EnterAction,
                    new LazyAction(() => new ParallelAction(ReplaceObjectOnStartRespin(true)))
                    );

            // Unlike the other hooks, shapes are placed and wheel payouts played before the
            // original Stop enter action runs.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(new LazyAction(() => new SequenceAction(PutLockAndLinkShape())),
                _gameStateMachine.Stop.EnterAction
                );

            // Clears every tracked shape once the end-of-free-spins popup has been entered.
            _gameStateMachine.EndFreeSpinsPopup.EnterAction =
               new SequenceAction(_gameStateMachine.EndFreeSpinsPopup.EnterAction,
                   new LazyAction(
                       () => new SequenceAction(RemoveShapes()
                   )));

            // Starts empty; only the action hooks above fill it, and only while the game is
            // running.
            _createdShapes = new List<Game115ShapeScenePositionModel>();
        }

        /// <summary>
        /// Builds the payout sequence for shape groups. The total win is first shown without any
        /// shape wins. Small groups then play one by one, each after a 300 ms pause, adding their
        /// win. All larger groups finish as one parallel block of wheels at the end. If there is no
        /// free spins response or no shape group, only a zero-length action is returned.
        /// </summary>
        private List<AbstractAction> WheelTriggerAction()
        {
            // The zero-length action keeps the list non-empty, so the SequenceAction built from it
            // always has a step.
            var ret = new List<AbstractAction> { new EmptyIntervalAction(0) };

            if (_gameStateMachine.CurrentResponse != null && _gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo != null)
            {
                // Get all wheel icons
                var specIcons = _gameStateMachine.CurrentResponse.SpecialSymbolGroups
                    .Where(arg => arg.Type == "ShapeGroup")
                    .ToList();

                if (specIcons.Any())
                {
                    // small icons are shown first, sorted by position; the other icons follow
                    var sortedIcons = specIcons.Where(specialSymbolGroup => specialSymbolGroup.SubType == "1x1" || specialSymbolGroup.SubType == "2x1" || specialSymbolGroup.SubType == "3x1")
                        .ToList();
                    var otherIcons = specIcons.Where(specialSymbolGroup => specialSymbolGroup.SubType != "1x1" && specialSymbolGroup.SubType != "2x1" && specialSymbolGroup.SubType != "3x1")
                        .ToList();
                    // Only the small groups are sorted; larger groups keep their response order
                    // after them.
                    sortedIcons.Sort(SortSpecGrous);
                    sortedIcons.AddRange(otherIcons);

                    // Wins of all shape groups, small and large, are subtracted so each later
                    // AddTotalWin restores them. For example, TotalWin 500 with groups winning 100
                    // and 50 starts the display at 350, then shows 450, then 500.
                    var sumDynamicIcons = specIcons.Sum(x => x.TotalJackPotWin ?? 0);
                    var totalWin = _gameStateMachine.CurrentResponse.TotalWin - sumDynamicIcons;

                    // On a group switch inside the "free" group, the base comes from
                    // FreeSpinsInfo.TotalWin (null counts as 0) rather than the response's
                    // TotalWin.
                    if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "free" && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "groupSwitched")
                    {
                        totalWin = (_gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin ?? 0) - sumDynamicIcons;
                    }

                    // The same base is used when a finished respin returns to a response that
                    // still has a "free" group.
                    if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin" &&
                        _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished" &&
                        _gameStateMachine.CurrentResponse.FreeSpinsInfo.FreeSpinGroups.Any(x => x.Name == "free"))

                    {
                        totalWin = (_gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin ?? 0) - sumDynamicIcons;
                    }

                    // Initial showing total win
                    // Event linkResult was sent, states has changed
                    ret.Add(new FuncIntervalAction(() =>
                    {
                        // The lambdas here and below all capture the same totalWin local, so each
                        // later addition builds on the previous running value.
                        TotalWinController.ShowTotalWin(totalWin);
                    }));

                    var parallelBlock = new List<AbstractAction>();

                    foreach (var specialSymbolGroup in sortedIcons)
                    {
                        // "2x1" becomes "2_1", the form used in scene file names, holder checks
                        // and GetShapeOverlappedPositions.
                        var shapeSize = specialSymbolGroup.SubType.Replace("x", "_");
                        // Positions[0] and Positions[1] are used directly as start reel and start
                        // line here; a null value falls back to 0 below.
                        int? startReel = specialSymbolGroup.Positions[0];
                        int? startLine = specialSymbolGroup.Positions[1];
                        double iconWin = specialSymbolGroup.TotalJackPotWin ?? 0;

                        // The 300 ms pause is added for every group, including large ones whose
                        // wheel runs later in the parallel block.
                        ret.Add(new EmptyIntervalAction(300));

                        if (specialSymbolGroup.SubType == null || specialSymbolGroup.SubType == "1x1" || specialSymbolGroup.SubType == "2x1" || specialSymbolGroup.SubType == "3x1")
                        {
                            // dynamic icons
                            ret.Add(new LazyAction(() => ShowPayingSymbols(startReel ?? 0, startLine ?? 0, shapeSize, specialSymbolGroup)));

                            // Runs after the paying-symbol animation, so the displayed total rises
                            // only once the icon's value has been shown.
                            ret.Add(new FuncIntervalAction(() =>
                            {
                                totalWin += iconWin;
                                var tw = totalWin;
                                TotalWinController.AddTotalWin(tw, iconWin);

                                // unlock all wheels on last jackpot handle
                                ChangeActiveStateOnWheels(true);
                            }));
                        }
                        else
                        {
                            // jackpot icons
                            parallelBlock.Add(new SequenceAction(
                                ShowWheelAction(startReel ?? 0, startLine ?? 0, shapeSize, specialSymbolGroup),
                                new FuncIntervalAction(() =>
                                {
                                    totalWin += iconWin;
                                    double tw = totalWin;
                                    TotalWinController.AddTotalWin(tw, iconWin);
                                }),
                                new SequenceAction(
                                    new LazyAction(() => _jackPotPopupProvider.Controller.BuildOnStopPopupAction(_gameStateMachine.CurrentResponse, specialSymbolGroup)),
                                    new FuncIntervalAction(() => ChangeActiveStateOnWheels(true))) // unlock all wheels on last jackpot handle
                            ));
                        }
                    }

                    // Added even when empty; every wheel appears at once and waits for its own
                    // button independently of the others.
                    ret.Add(new ParallelAction(parallelBlock));
                }
            }

            return ret;
        }

        /// <summary>
        /// Comparator for small groups: size ranks first (1x1, then 2x1, then 3x1), and equal sizes
        /// fall back to position. Position is read from the first entry as a flat index: reel =
        /// index % ReelCount and row = index / ReelCount. With 5 reels, index 7 gives reel 2 and
        /// row 1.
        /// </summary>
        public int SortSpecGrous(SpecialSymbolGroup x, SpecialSymbolGroup y)
        {
            int xtmpReel = (int)(x.Positions.FirstOrDefault() % _reelsEngine.ReelConfig.ReelCount);
            int xtmpRow = (int)(x.Positions.FirstOrDefault() / _reelsEngine.ReelConfig.ReelCount);

            int ytmpReel = (int)(y.Positions.FirstOrDefault() % _reelsEngine.ReelConfig.ReelCount);
            int ytmpRow = (int)(y.Positions.FirstOrDefault() / _reelsEngine.ReelConfig.ReelCount);

            // Two 1x1 groups and two 2x1 groups skip every size branch and are ordered by reel,
            // then by row.
            if (x.SubType == "1x1" && y.SubType != "1x1")
            {
                return -1;
            }
            else if (x.SubType == "2x1" && y.SubType == "3x1")
            {
                return -1;
            }
            else if (x.SubType == "2x1" && y.SubType == "1x1")
            {
                return 1;
            }
            else if (x.SubType == "3x1" && y.SubType != "3x1")
            {
                return 1;
            }
            else if (xtmpReel > ytmpReel)
            {
                return 1;
            }
            else if (xtmpReel < ytmpReel)
            {
                return -1;
            }
            else if (xtmpReel == ytmpReel)
            {
                if (xtmpRow > ytmpRow)
                {
                    return 1;
                }
                else if (xtmpRow < ytmpRow)
                {
                    return -1;
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Creates the wheel right away, while the actions are being built, and returns the actions
        /// that play it later. If the scene is missing or no label matched a stop step, only a
        /// zero-length sequence is returned. Otherwise the sequence is: show the wheel with
        /// "Spin_CTA", wait for its button, disable the other wheels, play the stop step, then wait
        /// for that step.
        /// </summary>
        private AbstractAction ShowWheelAction(int shapeStartReel, int shapeStartLine, string shapeSize, SpecialSymbolGroup specialSymbolGroup)
        {
            var ret = new List<AbstractAction> { new EmptyIntervalAction(0) };

            Game115ShapeScenePositionModel createdShape = CreateWheelEntity(shapeStartReel, shapeStartLine, shapeSize, specialSymbolGroup);
            if (createdShape == null) return new SequenceAction(ret);

            if (createdShape.StepToExecute == null)
            {
                Log.Warn("ShowWheelAction StepToExecute is null. TotalJackpotWin: " + specialSymbolGroup?.TotalJackPotWin);
                Log.Warn("SubType: " + specialSymbolGroup?.SubType);
                Log.Warn("Is Jackpot?  " + specialSymbolGroup?.SymbolId);
                return new SequenceAction(ret);
            }
            var shape = createdShape.ShapeNode.FindById("wheel_scene" + shapeSize);

            var tmpStateTargetState = shape.StateMachine.FindStateById(createdShape.StepToExecute);
            // The wait uses the target state's enter duration, or 100 ms if that action is not an
            // interval action; 300 ms more is added below.
            int stepDuration = (tmpStateTargetState.EnterAction as AbstractIntervalAction)?.Duration ?? 100;

            ret.Add(new FuncIntervalAction(() =>
            {
                createdShape.ShapeNode.Visible = true;
                shape.StateMachine.SendEvent(new ParamEvent<string>("Spin_CTA"));
            }));
            // The sequence blocks here until the wheel's button is clicked; a wheel without a
            // button resumes at once because the task is already complete.
            ret.Add(new AwaitableAction(WaitForButtonClickAction(createdShape.ShapeNode)));
            ret.Add(new FuncIntervalAction(() =>
            {
                // Other wheels are locked while this one spins; a later call with true unlocks
                // them again once the win and popup have played.
                ChangeActiveStateOnWheels(false, createdShape);
                shape.StateMachine.SendEvent(new ParamEvent<string>(createdShape.StepToExecute));
            }));
            ret.Add(new EmptyIntervalAction(stepDuration + 300));

            return new SequenceAction(ret);
        }

        /// <summary>
        /// Only models with a StepToExecute, which only CreateWheelEntity sets, are affected; the
        /// optional model is left out. True sends "up" and makes the button touchable, false sends
        /// "dis" and blocks touches.
        /// </summary>
        private void ChangeActiveStateOnWheels(bool state, Game115ShapeScenePositionModel currentShapeModel = null)
        {
            foreach (var createdShapeModel in _createdShapes.Where(arg => arg.StepToExecute != null && (currentShapeModel == null || !arg.Equals(currentShapeModel))))
            {
                var buttonNode = createdShapeModel.ShapeNode
                    ?.FindById<ButtonNode>("Button");
                if (buttonNode != null)
                {
                    var newState = state ? "up" : "dis";
                    buttonNode.StateMachine.SendEvent(new ParamEvent<string>(newState));
                    buttonNode.IsTouchable = state;
                }
            }
        }

        /// <summary>
        /// Turns one button click into a task. The flag makes sure SetResult runs only once even if
        /// the button is clicked again, because the handler stays subscribed.
        /// </summary>
        private Task<bool> WaitForButtonClickAction(Node wheelNode)
        {
            var buttonNode = wheelNode?.FindById<ButtonNode>("Button");
            if (buttonNode == null)
                return Task.FromResult(false);

            var waitEventTaskSource = new TaskCompletionSource<bool>();
            var taskCompleted = false;

            buttonNode.Clicked += () =>
            {
                if (taskCompleted)
                    return;

                taskCompleted = true;
                waitEventTaskSource.SetResult(true);
            };

            return waitEventTaskSource.Task;
        }

        /// <summary>
        /// Plays the win on a small shape that CreateShapeEntity already placed with the same start
        /// reel, start line and size. It writes the group's win to every "icon_txt" text node,
        /// sends "anim_1" and waits for that state's duration, with 100 ms as the fallback. With no
        /// matching shape, only a zero-length action is returned.
        /// </summary>
        private AbstractAction ShowPayingSymbols(int shapeStartReel, int shapeStartLine, string shapeSize, SpecialSymbolGroup specialSymbolGroup)
        {
            var ret = new List<AbstractAction> { new EmptyIntervalAction(0) };
            //Find out, maybe existed shape matches the new one by size
            var createdShape = _createdShapes.FirstOrDefault(arg => arg.ShapeStartReel == shapeStartReel && arg.ShapeStartLine == shapeStartLine && arg.ShapeSize == shapeSize);

            if (createdShape != null)
            {
                // The scene's first child is taken as the animated node carrying the state machine
                // and text nodes.
                var shape = createdShape.ShapeNode.Children[0] as Node;
                int durationOfShow = (shape.StateMachine.FindStateById("anim_1")?.EnterAction as AbstractIntervalAction)?.Duration ?? 100;

                ret.Add(new FuncIntervalAction(() =>
                {
                    var maxBitmapPerIcon = shape.FindAllById<BitmapTextNode>("icon_txt");

                    if (maxBitmapPerIcon == null || maxBitmapPerIcon.Count == 0)
                        return;

                    foreach (var bitmapTextNode in maxBitmapPerIcon)
                    {
                        bitmapTextNode.Text = Solrivex.Common.Util.NumberFormatter.FormatLongCoins1K(specialSymbolGroup.TotalJackPotWin ?? 0, false);
                    }
                }));
                ret.Add(new FuncIntervalAction(() => shape.SendEvent("anim_1")));
                ret.Add(new EmptyIntervalAction(durationOfShow));

                return new SequenceAction(ret);
            }

            return new SequenceAction(ret);
        }

        /// <summary>
        /// Recreates an overlay for every shape group when the current free spins group is
        /// "freeRespin". Shapes that are already tracked are skipped by CreateShapeEntity.
        /// </summary>
        private List<AbstractAction> ReplaceObjectOnStartRespin(bool onStartFSOnly = false)
        {
            var ret = new List<AbstractAction> { new EmptyIntervalAction(0) };

            if (_gameStateMachine.CurrentResponse != null && _gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo != null)
            {
                if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "freeRespin")
                {
                    // This equals !(onStartFSOnly && UsedCount != 0). Without the flag it always
                    // passes; with the flag it passes only when the respin group has used no spins
                    // yet.
                    if ((onStartFSOnly && _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount != 0) == false)
                    {
                        var specIcons = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(arg => arg.Type == "ShapeGroup");

                        foreach (var specialSymbolGroup in specIcons)
                        {
                            var shapeSize = specialSymbolGroup.SubType.Replace("x", "_");
                            var startReel = specialSymbolGroup.Positions[0];
                            var startLine = specialSymbolGroup.Positions[1];
                            ret.Add(CreateShapeEntity(startReel ?? 0, startLine ?? 0, shapeSize));
                        }
                    }
                }
            }

            return ret;
        }

        private AbstractAction ChangeIconsAfterStop()
        {
            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Runs before the original Stop enter action. Shapes are placed only during free spins
        /// when the event is not "started" and the previous response was in "freeRespin". A
        /// just-added group with UsedCount 0 is skipped. On "groupSwitched" or "finished", the
        /// payout sequence follows once all shapes have been placed.
        /// </summary>
        private List<AbstractAction> PutLockAndLinkShape()
        {
            var ret = new List<AbstractAction> { new EmptyIntervalAction(0) };

            // always current
            var currResponse = _gameStateMachine.CurrentResponse;

            // it can be null
            var prevResponse = _gameStateMachine.PreviousResponse;

            if (currResponse != null && currResponse.IsFreeSpins && currResponse.FreeSpinsInfo != null && currResponse.FreeSpinsInfo.Event != "started"
                  && (_gameStateMachine.PreviousResponse?.FreeSpinsInfo?.Name == "freeRespin" && !(currResponse.FreeSpinsInfo.Event == "added" && currResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount == 0)))
            {
                // Reads CurrentResponse again, which is the same object as currResponse here.
                var specIcons = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(arg => arg.Type == "ShapeGroup");
                var shapesCreationBlock = new List<AbstractAction>();

                foreach (var specialSymbolGroup in specIcons)
                {
                    var shapeSize = specialSymbolGroup.SubType.Replace("x", "_");
                    var startReel = specialSymbolGroup.Positions[0];
                    var startLine = specialSymbolGroup.Positions[1];
                    shapesCreationBlock.Add(CreateShapeEntity(startReel ?? 0, startLine ?? 0, shapeSize));
                }

                // All shapes of the response appear together; the next step waits for the longest
                // of them.
                ret.Add(new ParallelAction(shapesCreationBlock));

                if (prevResponse?.FreeSpinsInfo?.Name == "freeRespin" && (currResponse.FreeSpinsInfo?.Event == "groupSwitched" || currResponse.FreeSpinsInfo?.Event == "finished"))
                    ret.Add(new SequenceAction(WheelTriggerAction()));
            }

            return ret;
        }

        /// <summary>
        /// Removes every tracked shape in parallel, then empties the list. The 250 ms delay sits
        /// inside the same parallel block, so the removal lasts at least that long rather than
        /// starting after it.
        /// </summary>
        private AbstractAction RemoveShapes()
        {
            List<AbstractAction> actions = new List<AbstractAction>();

            actions.Add(new EmptyIntervalAction(250));

            // Iterates a copy because the list is replaced or cleared elsewhere while actions are
            // built.
            foreach (var shapeModel in _createdShapes.ToList())
            {
                actions.Add(RemoveShapeByNodeAction(shapeModel));
            }

            AbstractAction sequence = new SequenceAction(new ParallelAction(actions),
                new FuncIntervalAction(() =>
                {
                    _createdShapes.Clear();
                }));

            return sequence;
        }

        /// <summary>
        /// The holder lookup only decides whether anything is removed; the node itself is detached
        /// from whatever parent it has at run time.
        /// </summary>
        private AbstractAction RemoveShapeByNodeAction(Game115ShapeScenePositionModel model)
        {
            if (model == null)
                return new EmptyIntervalAction(0);

            var holder = (model.ShapeSize == "3_1" || model.ShapeSize == "2_1" || model.ShapeSize == "1_1")
                ? _gameResourcesProvider.SlotIconsHolder.FindById($"icon_holder_{model.ShapeStartReel}_{model.ShapeStartLine}")
                : _gameResourcesProvider.SlotNode.FindById("over_mask_holder").FindById($"anim_holder_{model.ShapeStartReel}_{model.ShapeStartLine}");

            if (holder != null)
            {
                var sequenceActions = new List<AbstractAction>();

                Node shapeNode = model.ShapeNode.Children[0] as Node;

                // continuous in wheel_scene state
                if ((model.StepToExecute == null) &&
                    model.ShapeSize != "1_1" &&
                    shapeNode != null &&
                    shapeNode.StateMachine != null &&
                    shapeNode.StateMachine.GetActiveStates().FirstOrDefault()?.Id != "hide")
                {
                    int durationOfHide = (shapeNode?.StateMachine?.FindStateById("hide").EnterAction as AbstractIntervalAction)?.Duration ?? 100;
                    sequenceActions.Add(new FuncIntervalAction(() => shapeNode.StateMachine.SendEvent(new ParamEvent<string>("hide"))));
                    sequenceActions.Add(new EmptyIntervalAction(durationOfHide)); //wait state shape
                }

                // Set right away, when the action is built, not when the removal runs.
                model.ShapeNode.DrawOrder = 1000;
                // The node is detached with ComponentRemoveMode.Dispose and then disposed once
                // more; the null-conditionals keep both steps from throwing if it has no parent.
                sequenceActions.Add(new FuncIntervalAction(() => model.ShapeNode?.Parent?.RemoveChild(model.ShapeNode, ComponentRemoveMode.Dispose)));
                sequenceActions.Add(new FuncIntervalAction(() => model.ShapeNode?.Dispose()));
                return new SequenceAction(sequenceActions);
            }

            return new EmptyIntervalAction(0);
        }

        public static List<int> GetShapeOverlappedPositions(ReelsEngine reelsEngine, int shapeStartReel, int shapeStartLine, string shapeSize)
        {
            string[] splittedShapeSize = shapeSize.Split('_');
            int shapeNumberOfLines = int.Parse(splittedShapeSize[0]);
            int shapeNumberOfReels = int.Parse(splittedShapeSize[1]);
            var overlapedPositinons = new List<int>();

            for (int reelIndex = shapeStartReel; reelIndex < shapeStartReel + shapeNumberOfReels; reelIndex++)
            {
                for (int lineIndex = shapeStartLine; lineIndex < shapeStartLine + shapeNumberOfLines; lineIndex++)
                {
                    int tmpIndex = reelsEngine.GetPosition(reelIndex, lineIndex);

                    overlapedPositinons.Add(tmpIndex);
                }
            }

            return overlapedPositinons;
        }

        /// <summary>
        /// Create Shape Scene
        /// </summary>
        /// <param name="shapeStartReel">Reel index (from 0 to ReelCount)</param>
        /// <param name="shapeStartLine">Line index (from 0 to LineCount)</param>
        /// <param name="shapeSize">Shape size in format "N_M", where N - number of lines and M - number of reels</param>
        private AbstractAction CreateShapeEntity(int shapeStartReel, int shapeStartLine, string shapeSize)
        {
            // Returns the actions that place one overlay; the model is registered only in the
            // final step, after the show has played.
            var ret = new List<AbstractAction> { new EmptyIntervalAction(0) };
            // Equals int.MaxValue minus 10000, so adding lines × reels × 10 stays inside int for
            // shapes of up to 1000 cells while the show animation plays.
            const int animationShapesHolderDrawOrder = 2147473647;

            List<int> overlapPositions = GetShapeOverlappedPositions(_reelsEngine, shapeStartReel, shapeStartLine, shapeSize);
            var shapeModel = new Game115ShapeScenePositionModel(shapeSize, shapeStartLine, shapeStartReel) { AffectedPositions = overlapPositions };

            // If an equal model is already tracked, nothing new is created.
            if (_createdShapes.Any(arg => arg.Equals(shapeModel)))
            {
                return new SequenceAction(ret);
            }

            var extraListAtions = new List<AbstractAction>();

            // Remove all intersected shapes
            if (_createdShapes.SelectMany(arg => arg.AffectedPositions).Any(i => overlapPositions.Contains(i)))
            {
                var removedShapes = _createdShapes.Where(obj => obj.AffectedPositions.Any(i => overlapPositions.Contains(i))).ToList();

                foreach (var affectedPositionModel in removedShapes)
                {
                    extraListAtions.Add(RemoveShapeByNodeAction(affectedPositionModel));
                }

                _createdShapes = _createdShapes.Except(removedShapes).ToList();
            }

            var shapeScene = _slotContentManagerProvider.LoadNodeFromContentManagerByAspect(_overlayObjectsContentManager, "LL_" + shapeSize + ".scene");
            if (shapeScene == null) return new SequenceAction(ret);

            int durationOfShow = ((shapeScene.Children[0] as Node)?.StateMachine?.FindStateById("show").EnterAction as AbstractIntervalAction)?.Duration ?? 100;

            // Sizes "3_1", "2_1" and "1_1" go into the per-cell icon holder; all other sizes go
            // into the anim holder under "over_mask_holder", named by start reel and line.
            Node holder = (shapeSize == "3_1" || shapeSize == "2_1" || shapeSize == "1_1")
                ? _gameResourcesProvider.SlotIconsHolder.FindById($"icon_holder_{shapeStartReel}_{shapeStartLine}")
                : _gameResourcesProvider.SlotNode.FindById("over_mask_holder").FindById($"anim_holder_{shapeStartReel}_{shapeStartLine}");

            ret.Add(new FuncIntervalAction(() =>
            {
                // If shapeScene state machine is empty, setup idle state
                if (shapeScene.StateMachine == null)
                {
                    shapeScene.StateMachine = new ExclusiveState();
                }

                string[] splittedShapeSize = shapeSize.Split('_');

                // Prepare shape
                shapeScene.Initialize();
                // For "2_1" this gives 2147473647 + 20, so larger shapes draw above smaller ones
                // while they appear.
                shapeScene.DrawOrder = animationShapesHolderDrawOrder + int.Parse(splittedShapeSize[0]) * int.Parse(splittedShapeSize[1]) * 10;

                shapeScene.Active = true;
                shapeScene.Id = string.Format("LL_{0}_{1}", shapeStartReel, shapeStartLine);

                holder.AddChild(shapeScene);
                holder.DrawOrder = shapeScene.DrawOrder;

                (shapeScene.Children[0] as Node)?.StateMachine.SendEvent(new ParamEvent<string>("show"));

                shapeScene.Visible = true;
            }));

            ret.Add(new EmptyIntervalAction(durationOfShow));

            ret.Add(new ParallelAction(extraListAtions));

            // The list runs as a ParallelAction, so the show, the wait for it and the removal of
            // overlapping shapes all start together. The block lasts as long as its longest
            // member, and then the final step runs.
            return new SequenceAction(
                new ParallelAction(ret),
                new FuncIntervalAction(() =>
                {
                    const int baseDrawOrder = 10000;
                    string[] splittedShapeSize = shapeSize.Split('_');
                    // Draw order drops back to 10000 plus the same size term once the show has
                    // finished.
                    shapeScene.DrawOrder = baseDrawOrder + int.Parse(splittedShapeSize[0]) * int.Parse(splittedShapeSize[1]) * 10;
                    holder.DrawOrder = 8 + shapeStartLine + shapeStartReel;

                    shapeModel.ShapeNode = shapeScene;
                    // Because the model is added only here, another CreateShapeEntity built in the
                    // same parallel block cannot see this shape as a duplicate or as an overlap.
                    _createdShapes.Add(shapeModel);
                }));
        }

        /// <summary>
        /// Builds and attaches a hidden wheel scene straight away, without overlap removal, and
        /// returns its model. StepToExecute is set only when one of the wheel labels matches the
        /// group.
        /// </summary>
        private Game115ShapeScenePositionModel CreateWheelEntity(int shapeStartReel, int shapeStartLine, string shapeSize, SpecialSymbolGroup specialSymbolGroup)
        {
            const int animationShapesHolderDrawOrder = int.MaxValue;

            List<int> overlapPositions = GetShapeOverlappedPositions(_reelsEngine, shapeStartReel, shapeStartLine, shapeSize);

            var shapeModel = new Game115ShapeScenePositionModel(shapeSize, shapeStartLine, shapeStartReel) { AffectedPositions = overlapPositions };

            var shapeScene = _slotContentManagerProvider.LoadNodeFromContentManagerByAspect(_overlayObjectsContentManager, "Wheel_" + shapeSize + ".scene");
            // Returns null when the scene failed to load or has no "wheel_scene" child of this
            // size; ShowWheelAction then yields a no-op.
            if (shapeScene?.FindById("wheel_scene" + shapeSize) == null) return null;
            var shape = shapeScene.FindById("wheel_scene" + shapeSize);

            shapeScene.DrawOrder = animationShapesHolderDrawOrder;

            // If shape state machine is empty, setup idle state
            if (shape.StateMachine == null)
            {
                shape.StateMachine = new ExclusiveState();
            }

            // Prepare shape
            shapeScene.Initialize();
            int textIndex = 0;

            // item_0 is queried only as a gate. The loop then re-reads from index 0 and stops
            // after the first index with no text nodes, so item_0, item_1 and so on are handled in
            // order.
            var maxBitmapPerIcon = shape.FindAllById<TextRendererNode>("item_" + 0.ToString());

            while (maxBitmapPerIcon != null && maxBitmapPerIcon.Count != 0)
            {
                maxBitmapPerIcon = shape.FindAllById<TextRendererNode>("item_" + textIndex.ToString());

                foreach (var bitmapTextNode in maxBitmapPerIcon)
                {
                    if (bitmapTextNode != null && bitmapTextNode.Text != "")
                    {
                        string value = bitmapTextNode.Text;
                        // Labels are rewritten only when the group carries TotalJackPotWin;
                        // otherwise they keep their scene text. A label of 50 with a TotalBet of 2
                        // becomes the text for 100 coins.
                        if (long.TryParse(value, out long parsedVal) && specialSymbolGroup != null && specialSymbolGroup.TotalJackPotWin.HasValue)
                        {
                            long tmpCoins = parsedVal * (long)_slotSession.TotalBet;
                            bitmapTextNode.Text = ConvertValueToText(tmpCoins, 10);

                            // A matching label sets the stop step to "stop_" plus its index; if
                            // several labels match, the last index wins. For symbol 0, the match
                            // is on CollectCount and the label shows the real win instead.
                            switch (specialSymbolGroup.SymbolId)
                            {
                                case 0:
                                    //JackPot(Grand) - check number of collected icons
                                    if (specialSymbolGroup.CollectCount == parsedVal)
                                    {
                                        tmpCoins = (long)specialSymbolGroup.TotalJackPotWin;
                                        bitmapTextNode.Text = ConvertValueToText(tmpCoins, 10);
                                        shapeModel.StepToExecute = "stop_" + textIndex.ToString();
                                    }
                                    break;
                                case 1:
                                    //Beach
                                    if (parsedVal == 10)
                                        shapeModel.StepToExecute = "stop_" + textIndex.ToString();
                                    break;
                                case 2:
                                    //Ruins
                                    if (parsedVal == 50)
                                        shapeModel.StepToExecute = "stop_" + textIndex.ToString();
                                    break;
                                case 3:
                                    //Totem
                                    if (parsedVal == 150)
                                        shapeModel.StepToExecute = "stop_" + textIndex.ToString();
                                    break;
                                case 4:
                                    //Island(Major)
                                    if (parsedVal == 1000)
                                        shapeModel.StepToExecute = "stop_" + textIndex.ToString();
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
                ++textIndex;
            }

            // Resets the wheel to its "default" state before it is hidden and attached.
            shapeScene.FindById("wheel_scene" + shapeSize).StateMachine.SendEvent(new ParamEvent<string>("default"));

            // Kept invisible until ShowWheelAction makes it visible just before "Spin_CTA".
            shapeScene.Visible = false;
            shapeScene.Active = true;
            shapeScene.Id = string.Format("Wheel_{0}_{1}", shapeStartReel, shapeStartLine);

            var holder = (shapeSize == "3_1" || shapeSize == "2_1" || shapeSize == "1_1")
                ? _gameResourcesProvider.SlotIconsHolder.FindById($"icon_holder_{shapeStartReel}_{shapeStartLine}")
                : _gameResourcesProvider.SlotNode.FindById("over_mask_holder").FindById($"anim_holder_{shapeStartReel}_{shapeStartLine}");

            holder.AddChild(shapeScene);

            shapeModel.ShapeNode = shapeScene;
            // Registered at once, unlike CreateShapeEntity, so ChangeActiveStateOnWheels can reach
            // it before it has been shown.
            _createdShapes.Add(shapeModel);
            return shapeModel;
        }

        /// <summary>
        /// Formats the value with at most maxDigits digits through FormatValueShort, then strips
        /// the substrings ".0", ".00" and ".000" in that order.
        /// </summary>
        private static string ConvertValueToText(long value, int maxDigits)
        {
            var tmpCoins = value;
            var tmpStr = NumberFormatter.FormatValueShort(tmpCoins, maxDigits);
            var text = tmpStr.Replace(".0", "");
            text = text.Replace(".00", "");
            text = text.Replace(".000", "");
            return text;
        }
    }
}
