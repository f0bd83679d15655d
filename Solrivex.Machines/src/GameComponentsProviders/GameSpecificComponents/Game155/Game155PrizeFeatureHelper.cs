/*
 * Builds the animated sequences for a slot game's prize feature: a bonus wheel that awards a
 * multiplier, prize icons flying into per-reel chests, chests and reels paying out into the footer
 * total win, and collection of special icons on a reel. Most public methods return unstarted
 * AbstractAction trees made of SequenceAction and ParallelAction. Scene lookups, scene loading and
 * duration reads therefore happen when a method is called, while FuncIntervalAction bodies run
 * only when the returned action plays. Win figures come from the spin response's
 * SpecialSymbolGroups: the footer total is first set to the response total minus the amounts being
 * collected, then raised as each amount lands. CreatePrizeScenesForCollect must run for a reel
 * before CollectReel is built for it, because CollectReel finds the prize scenes by the ids the
 * former assigns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Index = Pulse.Entities.Index;
using Pulse.Events;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game140;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine;
using ReelEngine.Actions;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using Pulse.Content;
using Pulse.Scene;
using System.Threading.Tasks;
using Solrivex.Machines.Slots.ReelsEngine.Actions;
using Solrivex.Machines.Slots.ReelsEngine.Actions.NodeActions;
using SlotSoundAction = Solrivex.Machines.Slots.ReelsEngine.Actions.SlotSoundAction;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game155
{
    /// <summary>
    /// Relies on the inherited scene-loading and flight helpers such as LoadSceneToSlot,
    /// CollectFromHolderToMachineHolder and GetDestinationMovingScenePosition. Nodes are found by
    /// string ids such as value_{reel}, indicator_reel{reel} and box_holder_{reel}, so those ids in
    /// the game scene are the contract between this class and its content.
    /// </summary>
    internal class Game155PrizeFeatureHelper : FlyActionHelper
    {
        /// <summary>
        /// Same container passed to the base; kept for the lazy total win controller, the sound
        /// actions and the footer lookups.
        /// </summary>
        private readonly ServiceContainer _container;
        private readonly Node _gameNode;
        /// <summary>
        /// Assigned with an as cast, so it is null if the provider returns another engine type;
        /// every reel, line and entity query below goes through it.
        /// </summary>
        private readonly MultiSceneReelsEngine _reelEngine;

        private readonly IHierarchicContentManager _wheelContentManager;
        private readonly ISlotContentManagerProvider _slotContentManagerProvider;
        private readonly Game155Constants _gameConfig;
        protected ITotalWinController _totalWinController;

        /// <summary>
        /// Resolved from ITotalWinControllerProvider on first read and cached in
        /// _totalWinController. Since it is first read inside action bodies, the provider only has
        /// to be registered before a win-updating action plays, not when this helper is built.
        /// </summary>
        protected ITotalWinController TotalWinController =>
            _totalWinController ?? (_totalWinController = _container.GetService<ITotalWinControllerProvider>().Controller);
        private readonly List<int> _prizeIcons = new List<int> { 13, 14, 16, 17, 18, 19, 20, 33, 34, 36, 37, 38, 39, 40 };
        private readonly List<int> _prizeIconsForFS = new List<int> { 33, 34, 36, 37, 38, 39, 40 };
        /// <summary>
        /// Drawable indices that CreatePrizeScenesForCollect and CollectReel treat as prize icons
        /// when scanning stopped entities; an entity whose index is not listed is skipped.
        /// </summary>
        private readonly List<int> _prizeIconsForReel = new List<int> { 13, 14, 16, 17, 18, 19, 20 };

        /// <summary>
        /// Resolves the game node, engine, content manager provider and Game155Constants once;
        /// wheelContentManager is the source of the wheel scene loaded by InitializeNode.
        /// </summary>
        public Game155PrizeFeatureHelper(ServiceContainer container, IHierarchicContentManager wheelContentManager) : base(container)
        {
            _container = container;
            _gameNode = container.GetService<ISlotGame>().GameNode;
            _reelEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngine;
            _wheelContentManager = wheelContentManager;
            _slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();
            _gameConfig = container.GetService<Game155Constants>();
        }

        /// <summary>
        /// Each call loads a fresh wheel from the wheel content manager and attaches it, hidden, to
        /// the game node; WheelAction removes and disposes it in its final step.
        /// </summary>
        private Node InitializeNode()
        {
            var wheel = _slotContentManagerProvider.LoadNodeFromContentManagerByAspect(_wheelContentManager, "scene.scene");
            wheel.Initialize();
            wheel.Visible = false;
            _gameNode.AddChild(wheel);
            wheel.DrawOrder = 99999;
            
            return wheel;
        }

        /// <summary>
        /// Builds the whole wheel bonus for one reel: chest win state, wheel reveal with wedge
        /// labels, a wait for the player's click, the spin to finalWedge, a multiplier flight into
        /// the reel's box holder, chest animation and the new chest value, then disposal of the
        /// wheel. The wheel is loaded when the action is built, not when it plays, so it stays
        /// attached and hidden until the sequence's last step runs.
        /// </summary>
        public AbstractAction WheelAction(int reel, int finalWedge, double finalWin, int multiplier)
        {
            var sequenceActions = new List<AbstractAction>();

            var wheel = InitializeNode();

            var prize = wheel.FindById("show_wheel");

            var wheelBtn = wheel.FindById<ButtonNode>("wheelBtn");
            var wheelNode = wheel.FindById("wheel");
            var windHolderNode = wheel.FindById("win_holder");
            var machineBoxScene = _gameNode.FindById($"box_holder_{reel}");
            // WheelConfigs is indexed by reel and each entry by wedge; finalWedge must be a valid
            // index, and the wheel scene must contain an item_{i} node for every wedge index.
            var currentWheelConfig = _gameConfig.WheelConfigs[reel];
            // The wheel node needs a stop_{n} state per wedge; finalWedge 3, for example, selects
            // stop_3.
            var wheelState = $"stop_{finalWedge}";
            string sound = "_0";
            string textState = "gold";
            string goldState = "gold";
            // An FG_4 final wedge switches the suffix to _1 and the winning text to the blue
            // style; any other type keeps _0 and gold. The suffix is passed as featureFlyState, so
            // with FG_4 the flown scene uses the states mult_win_1 and mult_1.
            if (currentWheelConfig[finalWedge].Type == "FG_4")
            {
                sound = "_1";
                goldState = "blue";
            }

            // Row 1 of this reel plus the icon centre offset; it is passed as the middlePoint of
            // the multiplier's flight, not as its start.
            var startMovingScenePosition = GetStartMovingScenePosition(_reelEngine.GetPosition(reel, 1),
                GetIconCenterPossitionOffset());
            // Completed by the button handler; the AwaitableAction below holds the sequence until
            // then.
            var buttonClickedAction = new TaskCompletionSource<bool>();

            // Switches the button to its dis state and completes the task at most once; later
            // clicks only re-enter the dis state.
            wheelBtn.Clicked += () =>
            {
                wheelBtn.StateMachine.SwitchToState("dis");
                if (buttonClickedAction.Task != null && !buttonClickedAction.Task.IsCompleted)
                {
                    buttonClickedAction.TrySetResult(true); 
                }
            };

            sequenceActions.Add(new ChangeStateAndWaitDurationAction(_gameNode.FindById($"value_{reel}"), "win"));

            // At playback, copies each wedge's Value into every credits_txt label of item_{i}. It
            // then switches the sector colours to the wedge Type and the text to blue_txt for FG_4
            // wedges or gold_txt otherwise, and finally reveals the wheel.
            sequenceActions.Add(new FuncIntervalAction((() =>
            {
                for (int i = 0; i < currentWheelConfig.Count; i++)
                {
                    var wedgeConfig = currentWheelConfig[i];
                    var sectorColors = wheel.FindById($"item_{i}").FindById("sector_colors");
                    var textNode = wheel.FindById($"item_{i}").FindById("wheel_txt");
                    var labels = sectorColors.FindAllById<TextRendererNode>("credits_txt");
                    // A null or empty label set leaves that wedge's labels untouched.
                    if (labels != null && labels.Any())
                    {
                        foreach (var label in labels)
                        {
                            label.Text = wedgeConfig.Value.ToString();
                        }
                    }

                    sectorColors.StateMachine.SwitchToState(wedgeConfig.Type);
                    if (wedgeConfig.Type == "FG_4")
                        textState = "blue";
                    else
                        textState = "gold";
                    textNode.StateMachine.SwitchToState($"{textState}_txt");
                }

                wheel.Visible = true;
            }), true));
            sequenceActions.Add(new ChangeStateAction(_gameNode.FindById($"value_{reel}"), "idle"));
            sequenceActions.Add(new ChangeStateAndWaitDurationAction(prize, "show"));

            // Nothing after this step, including the spin, runs before the wheel button is
            // clicked.
            sequenceActions.Add(new AwaitableAction(buttonClickedAction.Task));

            // The spin itself is the stop_{finalWedge} state of the wheel node.
            sequenceActions.Add(new ChangeStateAndWaitDurationAction(wheelNode, wheelState));

            sequenceActions.Add(new ParallelAction(new AbstractAction[]
            {
                new ChangeStateAndWaitDurationAction(wheel.FindById($"item_{finalWedge}"), "win"),
                new ChangeStateAndWaitDurationAction(wheel.FindById($"item_{finalWedge}").FindById("wheel_txt"),
                    $"{goldState}_win_txt"),
            }));

            // Built now, so its flying scene is loaded at build time. The multiplier is drawn as
            // an integer in mult_txt, starting at win_holder's position and ending at the position
            // computed for box_holder_{reel}. Item1 shows and flies the scene; Item2 removes and
            // disposes it.
            var collectMultAction = CollectFromHolderToMachineHolderCustomPosition(windHolderNode,
                machineBoxScene, startMovingScenePosition, multiplier, true, true,
                "feature_collect_mobile.scene", "mult_txt", $"{sound}", false);

            // Hiding the prize and flying the multiplier run together; the removal part waits
            // until both have finished.
            sequenceActions.Add(new ParallelAction(new AbstractAction[]
            {
                new ChangeStateAndWaitDurationAction(prize, "hide"),
                collectMultAction.Item1
            }));

            sequenceActions.Add(collectMultAction.Item2);
            // After the flight the chest animates and its value_txt_{reel} labels are set to
            // finalWin, not to the multiplier.
            sequenceActions.Add(AnimateChest(reel));
            sequenceActions.Add(SetChestValueFS(reel, finalWin));

            // Last step hides, detaches and disposes the wheel; the local is cleared so the
            // closure no longer refers to the node.
            sequenceActions.Add(new FuncIntervalAction((() =>
            {
                wheel.Visible = false;
                if (wheel.Parent != null)
                {
                    wheel.Parent.RemoveChild(wheel, ComponentRemoveMode.Dispose);
                }
                wheel.Dispose();
                wheel = null;
            }), true));
            return new SequenceAction(sequenceActions);
        }

        /// <summary>
        /// A single-step sequence that switches the chest to anim_bg; CollectReel uses it after
        /// each icon lands and again while the reel total flies out.
        /// </summary>
        public AbstractAction AnimateChestForCollect(int reel)
        {
            return new SequenceAction(new AbstractAction[]
            {
                new ChangeStateAndWaitDurationAction(_gameNode.FindById($"value_{reel}"), "anim_bg")
            });
        }

        /// <summary>
        /// Closes the reel's counter (0_close) and hides the chest background (hide_bg) together;
        /// CollectReel ends each reel with it.
        /// </summary>
        public AbstractAction CloseChest(int reel)
        {
            return new ParallelAction(new AbstractAction[]
            {
                new ChangeStateAndWaitDurationAction(_gameNode.FindById($"indicator_reel{reel}"), "0_close"),
                new ChangeStateAndWaitDurationAction(_gameNode.FindById($"value_{reel}"), "hide_bg")
            });
        }

        /// <summary>
        /// Produces the footer update for reels whose prize icons were collected. The first figure
        /// is response.TotalWin minus the non-FG prize wins on those reels; those wins are then
        /// added with a glow. For example, a TotalWin of 500 with 120 in prize wins shows 380, then
        /// adds 120. If nothing else was won, the first step resets the win display and the second
        /// shows 120 directly.
        /// </summary>
        public AbstractAction UpdateTotalWinAfterReelCollection(List<int> reels, ISpinResponse response)
        {
            var actions = new List<AbstractAction>();
            actions.Add(new EmptyIntervalAction(0));
            double symbolsWin = 0;
            foreach (int reel in reels)
            {
                // A group belongs to a reel when its first position modulo ReelCount equals that
                // reel; a group with null Positions compares as null and never matches.
                var winData = response.SpecialSymbolGroups
                    .Where(x => x.Type == "PrizeSymbol" && 
                                x.SubType != "FG" &&
                                x.Positions?.FirstOrDefault() % _reelEngine.ReelConfig.ReelCount == reel).ToList();
                // Groups with a null TotalJackPotWin add 0.
                symbolsWin += winData.Sum(x => x.TotalJackPotWin ?? 0);
            }
            // Computed once at build time from the response; the actions below only read it.
            var totalWin = response.TotalWin - symbolsWin;

            Node footer = (_container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider).Footer;
            Node animNode = footer.FindById("glowAnimation");
            var updateTotalWinAction = new SequenceAction(new AbstractAction[]
            {
                new FuncIntervalAction(() =>
                    {
                        if (totalWin == 0)
                        {
                            TotalWinController.ResetWinState();
                        }
                        else
                        {
                            TotalWinController.ShowTotalWin(totalWin, 600);
                        }
                    }, true),
                new FuncIntervalAction(() =>
                    {
                        double preTotalWin = totalWin;
                        if (totalWin == 0)
                            TotalWinController.ShowTotalWin(symbolsWin, 600);
                        else
                            TotalWinController.AddTotalWin(preTotalWin, symbolsWin, 600);
                        // The footer's glowAnimation receives an anim event each time an amount is
                        // added; the empty interval of 500 that follows holds the sequence after
                        // the glow starts.
                        animNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                    }, true),
                new EmptyIntervalAction(500)
            });
            return updateTotalWinAction;
        }

        /// <summary>
        /// Loads one prize scene per prize icon stopped on the reel, scanning lines from the
        /// highest index down to 0. Each scene is placed at its icon, with the icon's win as text
        /// and its SubType as state. Runs immediately rather than as an action; CollectReel later
        /// finds each scene by its id, animates it and disposes it.
        /// </summary>
        public void CreatePrizeScenesForCollect(int reel, ISpinResponse response)
        {
            for (int line = (int)_reelEngine.ReelConfig.LineCount - 1; line >= 0; line--)
            {
                List<Entity> stopedEntities = _reelEngine.GetReelStopedEntities(reel, line, false);
                
                foreach (Entity entity in stopedEntities)
                {
                    // DrawableIndex is read through the entity engine's component index; only
                    // indices in _prizeIconsForReel create a scene.
                    if (_prizeIconsForReel.Contains(entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"))))
                    {
                        // A PrizeSymbol group whose first position equals this cell must exist,
                        // because the FirstOrDefault result is dereferenced directly; a null
                        // TotalJackPotWin shows as 0.
                        var iconWin = response.SpecialSymbolGroups
                            .FirstOrDefault(x => x.Type == "PrizeSymbol" && x.Positions?.FirstOrDefault() == _reelEngine.GetPosition(reel, line)).TotalJackPotWin ?? 0.0;

                        Node prizeScene = LoadSceneToSlot(string.Format("feature_collect_mobile.scene", 1), false, 100000);
                        
                        Vector2D initialPosition = GetInitialMovingScenePosition(_reelEngine.GetPosition(reel, line), GetIconCenterPossitionOffset());

                        var state = response.SpecialSymbolGroups
                            .FirstOrDefault(x => x.Type == "PrizeSymbol" && x.Positions?.FirstOrDefault() == _reelEngine.GetPosition(reel, line)).SubType;

                        Game140HelperComponent.UpdateTextOnIcon(prizeScene,
                                NumberFormatter.FormatLongCoins1K(iconWin, false, 0), "prize_txt");

                        (_gameNode.FindById("snow_holder")).Parent.AddChild(prizeScene);

                        // Scenes are added as siblings of snow_holder, and each line gets a
                        // distinct draw order that increases with the line index.
                        prizeScene.DrawOrder = 95000 + line;
                        prizeScene.Visible = true;
                        prizeScene.Id = "prize" + line + reel;
                        prizeScene.TransformModel.Position = initialPosition;

                        // The SubType becomes the scene's state event; CollectReel later reads the
                        // enter duration of the state with that id.
                        prizeScene.StateMachine.SendEvent(new ParamEvent<string>(state));
                    }

                }
            }
        }
        
        /// <summary>
        /// Builds the reel collect. The footer first shows response.TotalWin minus the non-FG prize
        /// wins on the given reels. Then, reel by reel, the counter and chest background open and
        /// the bg text clears. The prize scenes fly one by one into the chest, from the highest
        /// line index down, while the bg text counts up. Finally the reel total flies to the footer
        /// and is added, and the chest closes.
        /// </summary>
        public AbstractAction CollectReel(List<int> reels, ISpinResponse response)
        {
            var collectReelActions = new List<AbstractAction>();
            collectReelActions.Add(new EmptyIntervalAction(0));
            var prizeSpecialGroups = response.SpecialSymbolGroups
                .Where(x => x.Type == "PrizeSymbol" && 
                reels.Contains(_reelEngine.GetReelByPosition(x.FirstPosition)) && 
                x.SubType != "FG").ToList();
            // symbolsWin is the amount held back from the first footer figure; each reel's
            // collected total is added back later.
            double symbolsWin = prizeSpecialGroups.Sum(x => x.TotalJackPotWin ?? 0);
            var totalWin = response.TotalWin - symbolsWin;

            collectReelActions.Add(new FuncIntervalAction((() =>
            {
                if (totalWin == 0)
                {
                    TotalWinController.ResetWinState();
                }
                else
                {
                    TotalWinController.ShowTotalWin(totalWin, 600);
                }
            }), true));
            // reelWin is declared inside the loop, so each reel's closures capture their own
            // running total.
            foreach (int reel in reels)
            {
                var reelCollectActions = new List<AbstractAction>();
                reelCollectActions.Add(new EmptyIntervalAction(0));
                double reelWin = 0;
                for (int line = (int)_reelEngine.ReelConfig.LineCount - 1; line >= 0; line--)
                {
                    List<Entity> stopedEntities = _reelEngine.GetStopedEntities(reel, line, false);
                    foreach (Entity entity in stopedEntities)
                    {
                        if (_prizeIconsForReel.Contains(entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"))))
                        {
                            double iconWin = response.SpecialSymbolGroups.FirstOrDefault(x =>
                                    x.Type == "PrizeSymbol" && x.Positions?.FirstOrDefault() == _reelEngine.GetPosition(reel, line))
                                .TotalJackPotWin ?? 0;
                            
                            // The lookup happens at build time, so CreatePrizeScenesForCollect
                            // must already have run for this reel.
                            Node prizeScene = (_gameNode.FindById("snow_holder")).Parent
                                .FindById("prize" + line + reel);
                            
                            Vector2D initialPosition = GetInitialMovingScenePosition(_reelEngine.GetPosition(reel, line), GetIconCenterPossitionOffset());

                            // Start, middle point and end share the icon's X, so the scene moves
                            // only along Y. The middle point sits half a symbol height back along
                            // negative Y, and the end takes the box holder's Y.
                            Vector2D destinationPosition = new Vector2D(initialPosition.X,
                                GetDestinationMovingScenePosition(_gameNode.FindById($"box_holder_{reel}")).Y);

                            Vector2D middlePoint = initialPosition -
                                                   new Vector2D(0, _reelEngine.InternalConfig.SymbolSize.Y * 0.5f);
                            
                            string state  = response.SpecialSymbolGroups
                                .FirstOrDefault(x => x.Type == "PrizeSymbol" && x.Positions?.FirstOrDefault() == _reelEngine.GetPosition(reel, line)).SubType;
                            var enterDuration = (prizeScene.StateMachine.FindStateById(state).EnterAction as AbstractIntervalAction)?.Duration;
                            double? duration = enterDuration;
                            double lineForPercent = 1.0 - line/((double)_reelEngine.ReelConfig.LineCount);
                            duration *= lineForPercent;
                            //icons in upper 2 lines use the same shortened duration - to look better when collecting line by line
                            if (line == 0 || line == 1)
                            {
                                enterDuration = (prizeScene.StateMachine.FindStateById(state).EnterAction as AbstractIntervalAction)?.Duration;
                                duration = enterDuration;
                                lineForPercent = 1.0 - 2.0/(int)_reelEngine.ReelConfig.LineCount;
                                duration *= lineForPercent;
                            }
                            var flyToFooterAction = new InterpolateIntervalAction<Vector2D>
                            {
                                Duration = (int) (duration ?? 0),
                                StartValue = initialPosition,
                                EndValue = destinationPosition,
                                InterpolateFunction = (start, end, value) =>
                                    Vector2D.SquaredBezieInterpolation(start, middlePoint, end, value),
                                TimeScale = 0.6f
                            };
                            flyToFooterAction.ValueChange += (movePos) =>
                            {
                                prizeScene.TransformModel.Position = movePos;
                            };
                            
                            reelCollectActions.Add(new SlotSoundAction.PlaySoundActionByName(_container, "collectReel"));
                            reelCollectActions.Add(flyToFooterAction);
                            reelCollectActions.Add(new SlotSoundAction.StopSoundByNameAction(_container, "collectReel"));
                            // The scene is detached, reset and disposed as soon as its flight
                            // ends.
                            reelCollectActions.Add(new FuncIntervalAction((() =>
                            {
                                (_gameNode.FindById("snow_holder")).Parent.RemoveChild(
                                    prizeScene, ComponentRemoveMode.Dispose);
                                prizeScene.StateMachine.SendEvent(new ParamEvent<string>("default"));
                                    prizeScene.TransformModel.Scale = new Vector2D(1, 1);
                                    prizeScene.Visible = false;
                                    prizeScene.Dispose();
                                
                            }), true));
                            
                            // At playback the icon's win is added to reelWin, and every
                            // value_txt_{reel}_bg label shows the running sum; wins of 20 and then
                            // 30 show 20, then 50.
                            reelCollectActions.Add(
                                new FuncIntervalAction((() =>
                                {
                                    reelWin += iconWin;
                                    var value = _gameNode.FindAllById<BitmapTextNode>($"value_txt_{reel}_bg");
                                    if (value != null && value.Any())
                                    {
                                        foreach (var label in value)
                                        {
                                            label.Text  = NumberFormatter.FormatLongCoins1K(reelWin, false, 0);
                                        }
                                    }
                                }), true));
                            reelCollectActions.Add(AnimateChestForCollect(reel));
                        }
                    }
                }

                // Added before the icon sequence, so the counter opens to 0_open, the chest
                // background shows and its bg text is blanked before the first icon flies in.
                collectReelActions.Add(new ParallelAction(new AbstractAction[]
                {
                    OpenCounter(reel, 0),
                    new ChangeStateAndWaitDurationAction(_gameNode.FindById($"value_{reel}"), "show_bg"),
                    new FuncIntervalAction((() =>
                    {
                        var value = _gameNode.FindAllById<BitmapTextNode>($"value_txt_{reel}_bg");
                        if (value != null && value.Any())
                        {
                            foreach (var label in value)
                            {
                                label.Text  = "";
                            }
                        }
                    }), true)
                }));
                
                Node machineBoxScene = _gameNode.FindById($"box_holder_{reel}");
                Node footer = (_container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider).Footer;
                Node animNode = footer.FindById("glowAnimation");
                Node totalWinHolder = footer.FindById("TotalWinHolder");
                // Flight from this reel's box holder to the footer's TotalWinHolder; its two parts
                // run back to back, in parallel with the chest animation.
                var reelWinAction = CollectFromHolderToMachineHolder(machineBoxScene, totalWinHolder, 0,
                   false, false, "feature_collect_mobile.scene", "icon_txt", "anim", false, true, 4);
                
                collectReelActions.Add(new SequenceAction(reelCollectActions));
                collectReelActions.Add(new ParallelAction(new AbstractAction[]
                {
                    AnimateChestForCollect(reel),
                    new SequenceAction(new []
                    {
                        reelWinAction.Item1,
                        reelWinAction.Item2
                    }), 
                }));
                // totalWin is raised by this reel's sum at playback, so the next reel's addition
                // starts from the updated figure; the glow plays on each addition.
                collectReelActions.Add(new FuncIntervalAction((() =>
                {
                    totalWin += reelWin;
                    double preTotalWin = totalWin;
                    TotalWinController.AddTotalWin(preTotalWin, reelWin, 600);
                    animNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                }), true));
                collectReelActions.Add(CloseChest(reel));
            }
            
            var mainActionSequence = new SequenceAction(collectReelActions);
            return mainActionSequence;
        }

        /// <summary>
        /// Pays out the chests. The footer first shows response.TotalWin minus the chest amounts.
        /// Chests 0 to 4 are then taken in order: each nonzero one plays its collect state while
        /// its amount flies from box_holder_{chest} to the footer, after which the amount is added
        /// and the glow plays. A chest's amount is its WheelWin group when one exists for that
        /// index, otherwise its Chest group.
        /// </summary>
        public AbstractAction CollectChests(ISpinResponse response)
        {
            var collectChestsActions = new List<AbstractAction>();
            var winData = response.SpecialSymbolGroups
                .Where(x => x.Type == "Chest").ToList();

            double chestsWin = 0;
            // A reel with a Chest group of 50 and a WheelWin group of 200 counts 200, and a reel
            // with only a Chest group of 50 counts 50. Without a WheelWin group, a Chest group
            // with that first position must exist, because the result is dereferenced.
            for (int i = 0; i < _reelEngine.ReelConfig.ReelCount; i++)
            {
                if (response.SpecialSymbolGroups.FirstOrDefault(x=>x.Type =="WheelWin" && x.Positions?.FirstOrDefault() == i) != null)
                 chestsWin += response.SpecialSymbolGroups.FirstOrDefault(x=>x.Type =="WheelWin" && x.Positions?.FirstOrDefault() == i).TotalJackPotWin ?? 0; 
                else
                    chestsWin += response.SpecialSymbolGroups.FirstOrDefault(x=>x.Type =="Chest" && x.Positions?.FirstOrDefault() == i).TotalJackPotWin ?? 0; 
            }
            var totalWin = response.TotalWin - chestsWin;

            collectChestsActions.Add(new FuncIntervalAction((() =>
            {
                if (totalWin == 0)
                {
                    TotalWinController.ResetWinState();
                }
                else
                {
                    TotalWinController.ShowTotalWin(totalWin, 600);
                }
            }), true));
            for (int chest = 0; chest < 5; chest++)
            {
                var sequenceChestActions = new List<AbstractAction>();
                sequenceChestActions.Add(new EmptyIntervalAction(0));
                    // Reads the Chest group first, which must exist, and replaces its value with
                    // the WheelWin group's value when one exists, matching the deduction above.
                    var chestWin = response.SpecialSymbolGroups.FirstOrDefault(x =>
                        x.Type == "Chest" && x.Positions?.FirstOrDefault() == chest).TotalJackPotWin??0.0;
                    if (response.SpecialSymbolGroups.FirstOrDefault(x =>
                        x.Type == "WheelWin" && x.Positions?.FirstOrDefault() == chest) != null)
                        chestWin = response.SpecialSymbolGroups.FirstOrDefault(x =>
                            x.Type == "WheelWin" && x.Positions?.FirstOrDefault() == chest).TotalJackPotWin ?? 0;
                    // A zero chest keeps only the empty placeholder step, so it adds no animation
                    // and no footer change.
                    if (chestWin != 0)
                    {   
                        Node footer = (_container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider).Footer;
                        Node animNode = footer.FindById("glowAnimation");
                        Node totalWinHolder = footer.FindById("TotalWinHolder");
                        var destinationPosition = GetDestinationMovingScenePosition(totalWinHolder);
                        var machineBoxScene = _gameNode.FindById($"box_holder_{chest}");
                        var chestToMachineAction = CollectFromHolderToMachineHolder(machineBoxScene, totalWinHolder, 0,
                           false, false, "feature_collect_mobile.scene", "icon_txt", "anim", false, true, 4);
                        sequenceChestActions.Add(new ParallelAction(new AbstractAction[]
                        {
                            CollectChest(chest),
                            new SequenceAction(new[]
                            {
                                chestToMachineAction.Item1,
                                chestToMachineAction.Item2
                            })
                        }));
                        sequenceChestActions.Add(new FuncIntervalAction((() =>
                        {
                            totalWin += chestWin;
                            double preTotalWin = totalWin;
                            TotalWinController.AddTotalWin(preTotalWin, chestWin, 600);
                            animNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                        }), true));
                    }
                collectChestsActions.Add(new SequenceAction(sequenceChestActions));
            }
            
            var collectChestSequence = new SequenceAction(collectChestsActions);
            return collectChestSequence;
        }

        /// <summary>
        /// Plays the collect animation on the reel's stopped entities with drawable index 15 or 35,
        /// while fade_static_icons switches to its anim state. The matches on one line play one
        /// after another, and all lines run in parallel.
        /// </summary>
        public AbstractAction CollectFsIcon(int reel)
        {
           List<AbstractAction> sequentialLinesActions = new List<AbstractAction>();
           
                for (int line = 0; line < _reelEngine.ReelConfig.LineCount; line++)
                {
                    List<AbstractAction> winLineActions = new List<AbstractAction>();
                    winLineActions.Add(new EmptyIntervalAction(0));
                    List<Entity> stopedEntities = _reelEngine.GetStopedEntities(reel, line, false);
                    foreach (Entity entity in stopedEntities)
                    {
                        // Entities with any other index contribute nothing, so a line without
                        // matches keeps only its empty step.
                        if (entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == 15 ||
                            entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == 35)
                        {
                            winLineActions.Add(new SlotSoundAction.PlaySoundActionByName(_container, "collectFS"));
                            winLineActions.Add(new FuncIntervalAction((() =>
                            {
                                _container.GetService<ISlotGame>().GameNode.FindById<Node>("fade_static_icons").StateMachine.SendEvent(new ParamEvent<string>("anim"));
                                _reelEngine.StartAnimation(entity, "collect");
                            }), true));

                            // The wait is the entity's collect animation duration, read from
                            // IconAnimationHelper at build time.
                            winLineActions.Add(new EmptyIntervalAction(_reelEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "collect")));
                            winLineActions.Add(new FuncIntervalAction((() =>
                            {
                                // After the wait, fade_static_icons returns to default and the
                                // entity's collect animation stops; with several matches on one
                                // line, the fade toggles once per entity.
                                _container.GetService<ISlotGame>().GameNode.FindById<Node>("fade_static_icons").StateMachine.SendEvent(new ParamEvent<string>("default"));
                                _reelEngine.StopAnimation(entity, "collect");
                            }), true));
                            winLineActions.Add(new SlotSoundAction.StopSoundByNameAction(_container, "collectFS"));
                        }
                    }
                    
                    sequentialLinesActions.Add(new SequenceAction(winLineActions));
                }
                
                var collectSequence = new ParallelAction(sequentialLinesActions);
                return collectSequence;
        }

        /// <summary>
        /// Flies the value from the icon at pos into the reel's chest, then animates the chest and
        /// sets its value_txt labels to finalWin. The engine splits pos into line and reel, and the
        /// entities in that cell are captured at build time.
        /// </summary>
        public AbstractAction CollectIconToChest(int pos, double finalWin)
        {
            int line = _reelEngine.GetLineByPosition(pos);
            int reel = _reelEngine.GetReelByPosition(pos);

            var winLineActions = new List<AbstractAction>();
            winLineActions.Add(new EmptyIntervalAction(0));
            List<Entity> entities = _reelEngine.GetStopedEntities(reel, line, false);

            var machineBoxScene = _gameNode.FindById($"box_holder_{reel}");
            var destinationPosition = GetDestinationMovingScenePosition(machineBoxScene);

            // The flight starts at the icon cell plus the centre offset and ends at
            // box_holder_{reel}; the two returned parts play back to back below.
            var adjustedMovingActions = CollectFromIconToMachineHolderWithStartOffset(_reelEngine.GetPosition(reel, line),
                destinationPosition, GetIconCenterPossitionOffset(), 0, true, false,
                "feature_collect_mobile.scene", 100000, "icon_txt", "anim");
            
            winLineActions.Add(new SlotSoundAction.PlaySoundActionByName(_container, "collect"));
            // During the flight, entities with a drawable index below 30 are hidden and the rest
            // play collect; the step after the flight reverses exactly that split.
            winLineActions.Add(new FuncIntervalAction((() =>
            {
                foreach (Entity entity in entities)
                {
                    if (entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) <30 )
                        entity.Set(_reelEngine.EntityEngine.GetComponentIndex("Visible"), false);
                    else _reelEngine.StartAnimation(entity, "collect");
                }
            }), true));
            winLineActions.Add(adjustedMovingActions.Item1);
            winLineActions.Add(adjustedMovingActions.Item2);
            winLineActions.Add(new FuncIntervalAction((() =>
            {
                foreach (Entity entity in entities)
                {
                    if (entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) <30 )
                        entity.Set(_reelEngine.EntityEngine.GetComponentIndex("Visible"), true);
                    else _reelEngine.StopAnimation(entity, "collect");
                }
            }), true));
            winLineActions.Add(new SlotSoundAction.StopSoundByNameAction(_container, "collect"));
            // The chest animation and the value update run together after the sound stops.
            winLineActions.Add(new ParallelAction(new AbstractAction[]
            {
                AnimateChest(reel),
                SetChestValueFS(reel, finalWin)
            }));

            return new SequenceAction(winLineActions);
        }
        /// <summary>
        /// Counter methods drive indicator_reel{reel}: a count state such as 3, 3_open from
        /// OpenCounter, default from DisableCounter, and 0_close from CloseChest.
        /// </summary>
        public AbstractAction EnableCounter(int reel, int count)
        {
            return  new ChangeStateAndWaitDurationAction(_gameNode.FindById($"indicator_reel{reel}"), count.ToString());
        }
        /// <summary>
        /// Switches state as soon as it is called instead of returning an action, so it acts
        /// outside any sequence.
        /// </summary>
        public void EnableCounterNoDuration(int reel, int count)
        {
            _gameNode.FindById($"indicator_reel{reel}").StateMachine.SwitchToState(count.ToString());
        }
        public AbstractAction DisableCounter(int reel)
        {
            return new ChangeStateAndWaitDurationAction(_gameNode.FindById($"indicator_reel{reel}"), "default");
        }
        public AbstractAction OpenCounter(int reel, int count)
        {
           return new ChangeStateAndWaitDurationAction(_gameNode.FindById($"indicator_reel{reel}"), count.ToString()+"_open");
        }

        /// <summary>
        /// Chest methods drive value_{reel} through the states show, idle, hide, anim and collect.
        /// </summary>
        public AbstractAction EnableChest(int reel)
        {
            return  new ChangeStateAndWaitDurationAction(_gameNode.FindById($"value_{reel}"), "show");
        }

        /// <summary>
        /// Sets the value_txt_{reel} labels at playback, whereas SetChestValueBaseGame targets
        /// value_txt_{reel}_bg; both format with FormatLongCoins1K and skip a null or empty label
        /// set.
        /// </summary>
        public AbstractAction SetChestValueFS(int reel, double textValue)
        {
            return new FuncIntervalAction(
                () =>
                {
                    var value = _gameNode.FindAllById<BitmapTextNode>($"value_txt_{reel}");
                    if (value != null && value.Any())
                    {
                        foreach (var label in value)
                        {
                            label.Text  = NumberFormatter.FormatLongCoins1K(textValue, false, 0);
                        }
                    }
                }, true);
        }
        public AbstractAction SetChestValueBaseGame(int reel, double textValue)
        {
            return new FuncIntervalAction(
                () =>
                {
                    var value = _gameNode.FindAllById<BitmapTextNode>($"value_txt_{reel}_bg");
                    if (value != null && value.Any())
                    {
                        foreach (var label in value)
                        {
                            label.Text  = NumberFormatter.FormatLongCoins1K(textValue, false, 0);
                        }
                    }
                }, true);
        }

        /// <summary>
        /// Uses ChangeStateAction rather than the waiting variant for idle, as WheelAction does for
        /// the same state.
        /// </summary>
        public AbstractAction EnableChestNoAnim(int reel)
        {
            return  new ChangeStateAction(_gameNode.FindById($"value_{reel}"), "idle");
        }

        public AbstractAction DisableChest(int reel)
        {
            return  new ChangeStateAndWaitDurationAction(_gameNode.FindById($"value_{reel}"), "hide");
        }
        public AbstractAction AnimateChest(int reel)
        {
            return new ChangeStateAndWaitDurationAction(_gameNode.FindById($"value_{reel}"), "anim");
        }
        public AbstractAction CollectChest(int reel)
        {
            return new ChangeStateAndWaitDurationAction(_gameNode.FindById($"value_{reel}"), "collect");
        }


        /// <summary>
        /// Builds the flight of a newly loaded scene from startScene to destinationScene. Item1
        /// sets the text, attaches and shows the scene, sends featureFlyState and waits through
        /// mult_win{featureFlyState}. It then switches to mult{featureFlyState} and moves along the
        /// interpolation shaped by middlePoint. Item2 removes and disposes the scene; callers in
        /// this class run Item2 after Item1.
        /// </summary>
        public Tuple<AbstractAction, AbstractAction> CollectFromHolderToMachineHolderCustomPosition(Node startScene,
            Node destinationScene, Vector2D middlePoint, double value, bool showValueOnScene = true, bool isMultiplier = false,
            string featureSceneName = "feature.scene", string textField = "icon_txt", string featureFlyState = "anim", bool loadFromAdditional = true)
        {
            var sequenceMain = new List<AbstractAction>();
            // Loaded at build time, but attached to the game node only when Item1 plays.
            var prizeScene = LoadSceneToSlot(featureSceneName, loadFromAdditional, 100000);

            Vector2D startMovingPos = GetDestinationMovingScenePosition(startScene);
            // The start used is startScene's own TransformModel.Position.
            startMovingPos = startScene.TransformModel.Position;
            Vector2D destinationMovingPos = GetDestinationMovingScenePosition(destinationScene);
            
            sequenceMain.Add(new FuncIntervalAction(() =>
            {
                // Multipliers show the value cast to int, so 2.9 shows 2; other values go through
                // FormatCoinsOnIcon with 4 as its second argument.
                if (showValueOnScene)
                {
                    if (isMultiplier)
                    {
                        Game140HelperComponent.UpdateTextOnIcon(prizeScene,
                            $"{(int) value}", textField);
                    }
                    else
                    {
                        Game140HelperComponent.UpdateTextOnIcon(prizeScene,
                            Game140HelperComponent.FormatCoinsOnIcon(value, 4), textField);
                    }
                }
                _gameNode.AddChild(prizeScene);
                prizeScene.Visible = true;
                prizeScene.TransformModel.Position = startMovingPos;
                prizeScene.StateMachine.SendEvent(new ParamEvent<string>(featureFlyState));
            }, true));
            // The flight time is the enter-action duration of the mult{featureFlyState} state,
            // read at build time; featureFlyState _1 reads mult_1, and a non-interval enter action
            // gives 0.
            var animDuration = (prizeScene.StateMachine.FindStateById("mult"+featureFlyState).EnterAction as AbstractIntervalAction)?.Duration ?? 0;
            sequenceMain.Add(new ChangeStateAndWaitDurationAction(prizeScene, "mult_win"+featureFlyState));
            sequenceMain.Add(new ChangeStateAction(prizeScene, "mult"+featureFlyState));
            
            var flyAction = new InterpolateIntervalAction<Vector2D>
            {
                Duration = animDuration,
                StartValue = startMovingPos,
                EndValue = destinationMovingPos,
                InterpolateFunction = (start, end, secValue) =>
                    Vector2D.SquaredBezieInterpolation(start, middlePoint, end, secValue)
            };
            flyAction.ValueChange += (movePos) =>
            {
                prizeScene.TransformModel.Position = movePos;
            };
            
            sequenceMain.Add(flyAction);
            
            var sequenceRemove = new List<AbstractAction>();
            // Runs the inherited removal action first, then detaches the scene from the game node
            // and resets its state, scale and visibility before disposing it.
            sequenceRemove.Add(RemoveCreatedSceneFromSlotAction(prizeScene));
            sequenceRemove.Add(
                new FuncIntervalAction((() =>
                    {
                        _gameNode.RemoveChild(prizeScene, ComponentRemoveMode.Dispose);
                        prizeScene.StateMachine.SendEvent(new ParamEvent<string>("default"));
                        prizeScene.TransformModel.Scale = new Vector2D(1f, 1f);
                        prizeScene.Visible = false;
                        prizeScene.Dispose();
                    }), true));
            return new Tuple<AbstractAction, AbstractAction>(new SequenceAction(sequenceMain), new SequenceAction(sequenceRemove));
        }
        
        /// <summary>
        /// Computes the holder's world parameters relative to its great-grandparent and the game
        /// node's relative to its parent, then returns the difference. The holder must have at
        /// least three ancestors.
        /// </summary>
        public Vector2D GetDestinationMovingScenePositionParent(Node destinationHolder)
        {
            destinationHolder.TransformModel.CalculateWorldParams(
                destinationHolder.Parent.Parent.Parent.TransformModel);
            _gameNode.TransformModel.CalculateWorldParams(_gameNode.Parent.TransformModel);

            return destinationHolder.TransformModel.WorldPosition - _gameNode.TransformModel.WorldPosition;
        }
        public Vector2D GetInitialMovingScenePosition(int positionOnReels, Vector2D offset)
        {
            GameResourcesProvider gameResourcesProvider =
                _container.GetService<IGameResourcesProvider>() as GameResourcesProvider;

            int reelNumber = positionOnReels % (int)_reelEngine.ReelConfig.ReelCount;
            int line = positionOnReels / (int)_reelEngine.ReelConfig.ReelCount;

            Index posIndex = _reelEngine.EntityEngine.GetComponentIndex("Position");

            Entity iconEntity = _reelEngine.GetReelStopedEntities(reelNumber, line, true).FirstOrDefault();
            if (iconEntity == null) return Vector2D.Zero;
            Vector2D originalIconPos = iconEntity.Get<Vector2D>(posIndex) + offset;
            
            Vector2D movingAnimHolderPos = gameResourcesProvider.AnimIconsHolder.TransformModel.Position;

            return (originalIconPos + movingAnimHolderPos);
        }
    }



}
