/*
 * Plays a chest-reveal animation for a bonus round whose response carries Credit or JackPot prize
 * groups, then adds those prizes to the displayed total win. ProcessActionsBeforeBonusUpdate turns
 * each non-ExtraPrizeGroup entry of the response's SpecGroups into a chest node chosen by its
 * SymbolId and stores it in _chests under its list index. It then chains the animation phases:
 * fly-in, openings by chest colour, jackpot special openings, and prize collection. Every phase
 * reads SpecGroups[i] for chest i, so chests and groups share indices. The chests stay in the
 * scene until ProcessActionsAfterBonusClose removes them and empties _chests, which must happen
 * before the next round because the keys restart at zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Pulse;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.Util;
using Pulse.Actions;
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
using Solrivex.Machines.Slots.ReelsEngine.Actions.NodeActions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game177
{
    /// <summary>
    /// Of the bonus hooks, only the before-update and after-close hooks do work; the others return
    /// tasks that are already complete.
    /// </summary>
    public class Game177BonusGameAsyncProcessor : ResponseDependentGameComponentProvider, IBonusExternalEventAsyncProcessor
    {
        /// <summary>
        /// Kept for the lookup that TotalWinController makes on first read.
        /// </summary>
        private readonly ServiceContainer _container;
        private IFlyActionHelper _flyActionHelper;
        protected readonly ISlotContentManagerProvider _slotContentManagerProvider;


        private ITotalWinController _totalWinController;
        /// <summary>
        /// Resolves the controller from the container on the first read and caches it, so later
        /// reads reuse the same instance.
        /// </summary>
        private ITotalWinController TotalWinController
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

        /// <summary>
        /// Maps a group's SymbolId to the chest scene to load: 0 wood, 1 silver, 2 gold, 3 red. Any
        /// other SymbolId makes the indexer in CreateChests throw KeyNotFoundException.
        /// </summary>
        private Dictionary<int, string> _prizeColors = new Dictionary<int, string>
        {
            {0, "chest_wood.scene"},
            {1, "chest_silver.scene"},
            {2, "chest_gold.scene"},
            {3, "chest_red.scene"}
        };

        /// <summary>
        /// Chest nodes keyed by their SpecGroups index, counting from 0. CreateChests fills it and
        /// only RemoveChests empties it.
        /// </summary>
        private Dictionary<int, Node> _chests = new Dictionary<int, Node>();

        public Game177BonusGameAsyncProcessor(ServiceContainer container) : base(container)
        {
            _container = container;
            _slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();
            _flyActionHelper = new FlyActionHelper(container);
            // Arcs collected prizes along a quadratic Bezier whose control point sits at the
            // horizontal midpoint and at half the start height. For start (100, 400) and end (300,
            // 0), the control point is (200, 200).
            _flyActionHelper.InterpolationFunction =
            (Vector2D start, Vector2D end, float value) => Vector2D.SquaredBezieInterpolation( start, new Vector2D((start.X + end.X)/2, start.Y / 2 ), end, value) ;
        }

        /// <summary>
        /// Does nothing before the win and returns a completed task.
        /// </summary>
        public Task ProcessActionsBeforeWin(IBonusResponse bonusResponse, Node bonusScene)
        {
            return Task.FromResult(true);
        }

        /// <summary>
        /// Detaches and deinitializes the chests after the bonus closes, leaving _chests empty for
        /// the next round.
        /// </summary>
        public virtual Task ProcessActionsAfterBonusClose(IBonusResponse bonusResponse, Node bonusScene)
        {
            RemoveChests();
            return Task.FromResult(true);
        }

        public virtual Task ProcessActionsBeforeBonusClose(IBonusResponse bonusResponse, Node bonusScene)
        {
            return Task.FromResult(true);
        }

        /// <summary>
        /// Loads one chest per group that is not ExtraPrizeGroup. It takes the first chestsCount
        /// entries of SpecGroups in list order, so chest i uses groups[i]. A null SymbolId falls
        /// back to 0 and loads the wood chest.
        /// </summary>
        private void CreateChests(IBonusResponse bonusResponse, Node bonusScene)
        {
            List<SpecialSymbolGroup> groups = bonusResponse.result.SpecGroups;
            
            int chestsCount = groups.Where(g => g.Type != "ExtraPrizeGroup").ToList().Count;
            for (int i = 0; i < chestsCount; i++)
            {
                var newNode = _slotContentManagerProvider.LoadNodeFromContentManagerByAspect(_slotContentManagerProvider.GetSlotContentManager(), _prizeColors[groups[i].SymbolId.GetValueOrDefault()]);
                // Initializes only nodes that are not yet initialized.
                if(!newNode.IsInitialized) newNode.Initialize();
                // DrawOrder equals the index; the special openings raise it to 100 and afterwards
                // restore this same value.
                newNode.DrawOrder = i;
                newNode.RemoveMask();
                // Hidden until StartingFly builds its sequence.
                newNode.Visible = false;
                bonusScene.AddChild(newNode);
                // Dictionary.Add throws on an existing key, so calling this again before
                // RemoveChests fails at index 0.
                _chests.Add(i, newNode);
            }
        }

        /// <summary>
        /// Detaches and deinitializes only chests still attached to a parent; the others are simply
        /// dropped when the dictionary is cleared.
        /// </summary>
        private void RemoveChests()
        {
            foreach (KeyValuePair<int, Node> chest in _chests)
            {
                if (chest.Value.Parent != null)
                {
                    chest.Value.Parent.RemoveChild(chest.Value);
                    chest.Value.Deinitialize();
                }
            }
            _chests.Clear();
        }
        
        /// <summary>
        /// Runs the chest animation only when at least one counted group is JackPot or Credit.
        /// Otherwise, including when SpecGroups is null or empty, it returns a completed task at
        /// once. The returned task finishes when the whole sequence, collection included, reports
        /// IsDone.
        /// </summary>
        public virtual Task ProcessActionsBeforeBonusUpdate(IBonusResponse bonusResponse, Node bonusScene)
        {
            // The activator advances its action on the bonus scene's frame pulse.
            var activator = new ActionActivator(bonusScene.FramePulse);
            
            List<SpecialSymbolGroup> groups = bonusResponse.result.SpecGroups;
            // Despite its name, this holds the group Type strings, one per group except
            // ExtraPrizeGroup.
            List<string> chestsCount = new List<string>();
            List<double> chestsPrize = new List<double>();
            
            if (groups != null && groups.Any())
            {
                foreach (SpecialSymbolGroup group in groups)
                {
                    switch (group.Type)
                    {
                        case "ExtraPrizeGroup":
                            // continue inside the switch moves on to the next group, so
                            // ExtraPrizeGroup entries are left out of both lists.
                            continue;
                        default:
                            chestsCount.Add(group.Type);
                            chestsPrize.Add((double)group.TotalJackPotWin);
                            break;
                    }
                }
            }
            
            if (chestsCount.Any((t) => t == "JackPot" || t == "Credit"))
            {
                // The chests must exist before the phases are built, because each phase reads
                // _chests.Count and looks up chest children while building its actions.
                CreateChests(bonusResponse, bonusScene);
                // The phases run strictly in this order: fly-in, wood openings, silver then gold
                // openings or shakes, silver then gold jackpot special openings, red openings, and
                // finally collection.
                activator.Action = new SequenceAction(StartingFly(bonusResponse, bonusScene),
                    WoodChestsOpening(bonusResponse, bonusScene),
                    SilverChestsOpeningAndShaking(bonusResponse, bonusScene),
                    GoldChestsOpeningAndShaking(bonusResponse, bonusScene),
                    SilverChestsSpecialOpening(bonusResponse, bonusScene),
                    GoldChestsSpecialOpening(bonusResponse, bonusScene),
                    RedChestsOpening(bonusResponse, bonusScene),
                    new LazyAction(()=>CollectPrizes(bonusResponse, bonusScene))
                );
                activator.Start();

                // Stops the activator once the whole sequence has finished.
                activator.Action.Done += () =>
                {
                    activator.Stop();
                };

                // Completes once the sequence's IsDone becomes true.
                return TaskEx.WaitUntil(() => activator.Action.IsDone);

            }
            return Task.FromResult(true);
        }

        /// <summary>
        /// Flies each JackPot or Credit prize to the HUD and adds it to a running win that starts
        /// from the response's TotalWin. Example: with TotalWin 1000, a Credit chest of 200 and a
        /// JackPot chest of 5000, it calls AddCurrentWin(1000, 1200, 600), then AddCurrentWin(1000,
        /// 6200, 600), and finally stores 6200 as TotalWin.
        /// </summary>
        private SequenceAction CollectPrizes(IBonusResponse bonusResponse, Node bonusScene)
        {
            List<AbstractAction> collectActionsList = new List<AbstractAction>();
            // win is captured by the lambdas below, so each chest's step adds onto the total left
            // by the previous chest.
            double win = _gameStateMachine.CurrentResponse.TotalWin;
            for (int i = 0; i < _chests.Count; i++)
            {
                // Chests whose group Type is neither JackPot nor Credit are not flown or added.
                if (bonusResponse.result.SpecGroups[i].Type != "JackPot" &&
                    bonusResponse.result.SpecGroups[i].Type != "Credit")
                {
                    continue;
                }
                // The flight starts at this chest's prize_value child, converted to a position by
                // the helper.
                Vector2D startPos = _flyActionHelper.GetDestinationMovingScenePosition(_chests[i].FindById("prize_value"));
                
                Tuple<AbstractAction, AbstractAction> collect = _flyActionHelper.CollectFromMachineHolderToHud(
                        startPos, 
                        0, 
                        false, 
                        false,
                        "feature.scene",
                        "icon_txt",
                        "anim");
                
                // Copies the loop index so each deferred lambda keeps its own chest instead of the
                // shared loop variable.
                int id = i;
                
                collectActionsList.Add(new FuncIntervalAction(() =>
                {
                    // Switches the prize to its win state before its fly-out begins.
                    _chests[id].FindById("prize_value").StateMachine.SwitchToState("win");
                }, true));
                // Both helper actions are appended in order, Item1 then Item2, so they play one
                // after the other.
                collectActionsList.Add(collect.Item1);
                
                collectActionsList.Add(collect.Item2);
                
                collectActionsList.Add(new FuncIntervalAction(() =>
                {
                    win += (double)bonusResponse.result.SpecGroups[id].TotalJackPotWin;
                    // The first argument stays at the response's old TotalWin for every chest,
                    // since TotalWin is overwritten only after the loop.
                    TotalWinController.AddCurrentWin(_gameStateMachine.CurrentResponse.TotalWin, win, 600);
                }, true));
            }
            // Pauses after the last count-up before the final total is committed.
            collectActionsList.Add(new EmptyIntervalAction(600));
            collectActionsList.Add(new FuncIntervalAction(() =>
            {
                // Writes the accumulated win into the response before showing it as the total.
                _gameStateMachine.CurrentResponse.TotalWin = win;
                TotalWinController.ShowTotalWin(_gameStateMachine.CurrentResponse.TotalWin, 600);
            }, true));
            collectActionsList.Add(new EmptyIntervalAction(700));

            return new SequenceAction(collectActionsList);
        }
        
        /// <summary>
        /// Flies the chests in one at a time. Each starts at chestHolder_0's x and a y of -150 and
        /// moves to chestHolder_0's position during its show_center state. It then waits 500 and
        /// moves to its own chest_holder slot during show_place. Because the sequence is serial,
        /// chest i+1 starts only after chest i has landed.
        /// </summary>
        private SequenceAction StartingFly(IBonusResponse bonusResponse, Node bonusScene)
        {
            List<AbstractAction> actionsList = new List<AbstractAction>();
            Vector2D flyFromPos = bonusScene.FindById("chestHolder_0").TransformModel.Position;

            for (int i = 0; i < _chests.Count; i++)
            {
                int chestNumber = i;

                // Visibility is set while the sequence is being built, so every chest is already
                // visible before the first flight starts.
                _chests[chestNumber].Visible = true;
                var firstInterpolation = new InterpolateIntervalAction<Vector2D>()
                {
                    Duration = _chests[i].FindById("chest").StateMachine.GetStateDuration("show_center"),
                    StartValue = new Vector2D(flyFromPos.X, -150),
                    EndValue = flyFromPos,
                    InterpolateFunction = Vector2D.LinearInterpolation
                };
                firstInterpolation.ValueChange += movePos =>
                {
                    _chests[chestNumber].TransformModel.Position = movePos;
                };

                // Sent while building, once per chest with the same value (for example count_3 for
                // three chests), so the holders node matches the chest count.
                bonusScene.FindById("holders").StateMachine.SendEvent(new ParamEvent<string>("count_" + _chests.Count));
                

                // The target puts the slot's position into bonus-scene terms: scaled by
                // scatterNode's scale and offset by the holders position. Both special openings
                // compute the same point, so chests return exactly to where they landed.
                var secondInterpolation = new InterpolateIntervalAction<Vector2D>()
                {
                    Duration = _chests[i].FindById("chest").StateMachine.GetStateDuration("show_place"),
                    StartValue = flyFromPos,
                    EndValue = bonusScene.FindById("chest_holder_" + i).TransformModel.Position * bonusScene.FindById("scatterNode").TransformModel.Scale + bonusScene.FindById("holders").TransformModel.Position,
                    InterpolateFunction = Vector2D.LinearInterpolation
                };
                secondInterpolation.ValueChange += movePos1 =>
                {
                    _chests[chestNumber].TransformModel.Position = movePos1;
                };

                // Each position tween runs in parallel with a state change whose duration it
                // shares, so movement and animation end together; the 500 pause holds the chest at
                // the gathering point.
                actionsList.Add(new SequenceAction(
                    new ParallelAction(firstInterpolation, new ChangeStateAndWaitDurationAction(_chests[i].FindById("chest"), "show_center")),
                    new EmptyIntervalAction(500),
                    new ParallelAction(secondInterpolation, new ChangeStateAndWaitDurationAction(_chests[i].FindById("chest"), "show_place"))
                ));
            }
            return new SequenceAction(actionsList);
        }
        
        /// <summary>
        /// Opens every wood chest (SymbolId 0) in index order: fills credit_txt with the formatted
        /// prize, switches prize_value to the group's Type state, plays open and pauses 500. A
        /// group whose SymbolId is null is loaded as wood but matches no phase, since null never
        /// equals 0.
        /// </summary>
        private SequenceAction WoodChestsOpening(IBonusResponse bonusResponse, Node bonusScene)
        {
            List<AbstractAction> actionsList = new List<AbstractAction>();
            // A zero-length step keeps the sequence non-empty when no chest matches; every phase
            // starts this way.
            actionsList.Add(new EmptyIntervalAction(0));
            for (int i = 0; i < _chests.Count; i++)
            {
                if (bonusResponse.result.SpecGroups[i].SymbolId == 0)
                {
                    int id = i;
                    // Text and state are set inside the action, so they change only when this
                    // chest's turn comes.
                    actionsList.Add(new FuncIntervalAction(() =>
                    {
                        _chests[id].FindById<BitmapTextNode>("credit_txt").Text = NumberFormatter.FormatLongCoins1K((double)bonusResponse.result.SpecGroups[id].TotalJackPotWin, false, 0);
                        _chests[id].FindById("prize_value").StateMachine.SwitchToState(
                            bonusResponse.result.SpecGroups[id].Type);

                    }, true));
                    actionsList.Add(new ChangeStateAndWaitDurationAction(_chests[i].FindById("chest"), "open"));
                    actionsList.Add(new EmptyIntervalAction(500));
                }
            }
            return new SequenceAction(actionsList);
        }

        /// <summary>
        /// Handles silver chests (SymbolId 1). A non-jackpot one opens like a wood chest; a JackPot
        /// one only shakes here and opens later in SilverChestsSpecialOpening.
        /// </summary>
        private SequenceAction SilverChestsOpeningAndShaking(IBonusResponse bonusResponse, Node bonusScene)
        {
            List<AbstractAction> actionsList = new List<AbstractAction>();
            actionsList.Add(new EmptyIntervalAction(0));
            for (int i = 0; i < _chests.Count; i++)
            {
                int id = i;
                if (bonusResponse.result.SpecGroups[i].SymbolId == 1 && bonusResponse.result.SpecGroups[i].Type != "JackPot")
                {
                    actionsList.Add(new FuncIntervalAction(() =>
                    {
                        _chests[id].FindById<BitmapTextNode>("credit_txt").Text = NumberFormatter.FormatLongCoins1K((double)bonusResponse.result.SpecGroups[id].TotalJackPotWin, false, 0);
                        _chests[id].FindById("prize_value").StateMachine.SwitchToState(
                            bonusResponse.result.SpecGroups[id].Type);

                    }, true));
                    actionsList.Add(new ChangeStateAndWaitDurationAction(_chests[i].FindById("chest"), "open"));
                    actionsList.Add(new EmptyIntervalAction(500));
                }

                if (bonusResponse.result.SpecGroups[i].SymbolId == 1 && bonusResponse.result.SpecGroups[i].Type == "JackPot")
                {
                    // Unlike the open branch, this text and state are set at once while the
                    // sequence is built, before any animation runs. The state name joins Type and
                    // CollectCount, so JackPot with CollectCount 2 gives JackPot2.
                    _chests[id].FindById<BitmapTextNode>("credit_txt").Text = NumberFormatter.FormatLongCoins1K((double)bonusResponse.result.SpecGroups[id].TotalJackPotWin, false, 0);
                    _chests[id].FindById("prize_value").StateMachine.SwitchToState(
                        bonusResponse.result.SpecGroups[id].Type + bonusResponse.result.SpecGroups[id].CollectCount);
                    actionsList.Add(new ChangeStateAndWaitDurationAction(_chests[i].FindById("chest"), "shake"));
                }
            }
            return new SequenceAction(actionsList);
        }

        /// <summary>
        /// For each silver JackPot chest, raises DrawOrder to 100 and slides the chest over 300
        /// from its slot to chestHolder_0. It then plays special_open, slides back over 300 and
        /// restores DrawOrder to the chest's index.
        /// </summary>
        private SequenceAction SilverChestsSpecialOpening(IBonusResponse bonusResponse, Node bonusScene)
        {
            List<AbstractAction> actionsList = new List<AbstractAction>();
            actionsList.Add(new EmptyIntervalAction(0));
            for (int i = 0; i < _chests.Count; i++)
            {
                if (bonusResponse.result.SpecGroups[i].SymbolId == 1 && bonusResponse.result.SpecGroups[i].Type == "JackPot")
                {
                    // Copy of the index for the lambdas and handlers; despite its name, it is the
                    // chest index, not a count.
                    int chestCount = i;
                    Vector2D startPos = bonusScene.FindById("chestHolder_0").TransformModel.Position;
                    // endPos is the same slot position StartingFly used, so the chest leaves from
                    // and returns to where it landed.
                    Vector2D endPos = bonusScene.FindById("chest_holder_" + i).TransformModel.Position * bonusScene.FindById("scatterNode").TransformModel.Scale + bonusScene.FindById("holders").TransformModel.Position;
                    var firstInterpolation = new InterpolateIntervalAction<Vector2D>()
                    {
                        Duration = 300,
                        StartValue = endPos,
                        EndValue = startPos,
                        InterpolateFunction = Vector2D.LinearInterpolation
                    };
                    firstInterpolation.ValueChange += movePos =>
                    {
                        _chests[chestCount].TransformModel.Position = movePos;
                    };
                    var secondInterpolation = new InterpolateIntervalAction<Vector2D>()
                    {
                        Duration = 300,
                        StartValue = startPos,
                        EndValue = endPos,
                        InterpolateFunction = Vector2D.LinearInterpolation
                    };
                    secondInterpolation.ValueChange += movePos =>
                    {
                        _chests[chestCount].TransformModel.Position = movePos;
                    };
                    actionsList.Add(new SequenceAction(
                        new FuncIntervalAction(() => _chests[chestCount].DrawOrder = 100, true),
                        firstInterpolation,
                        new ChangeStateAndWaitDurationAction(_chests[chestCount].FindById("chest"), "special_open"),
                        secondInterpolation,
                        new FuncIntervalAction(() => _chests[chestCount].DrawOrder = chestCount, true)
                    ));
                }
            }
            return new SequenceAction(actionsList);
        }

        /// <summary>
        /// Works like the silver phase but for SymbolId 2, except that a gold non-jackpot opening
        /// has no 500 pause after it.
        /// </summary>
        private SequenceAction GoldChestsOpeningAndShaking(IBonusResponse bonusResponse, Node bonusScene)
        {
            List<AbstractAction> actionsList = new List<AbstractAction>();
            actionsList.Add(new EmptyIntervalAction(0));
            for (int i = 0; i < _chests.Count; i++)
            {
                int id = i;
                if (bonusResponse.result.SpecGroups[i].SymbolId == 2 && bonusResponse.result.SpecGroups[i].Type != "JackPot")
                {
                    actionsList.Add(new FuncIntervalAction(() =>
                    {
                        _chests[id].FindById<BitmapTextNode>("credit_txt").Text = NumberFormatter.FormatLongCoins1K((double)bonusResponse.result.SpecGroups[id].TotalJackPotWin, false, 0);
                        _chests[id].FindById("prize_value").StateMachine.SwitchToState(
                            bonusResponse.result.SpecGroups[id].Type);

                    }, true));
                    actionsList.Add(new ChangeStateAndWaitDurationAction(_chests[i].FindById("chest"), "open"));
                }

                if (bonusResponse.result.SpecGroups[i].SymbolId == 2 && bonusResponse.result.SpecGroups[i].Type == "JackPot")
                {
                    _chests[id].FindById<BitmapTextNode>("credit_txt").Text = NumberFormatter.FormatLongCoins1K((double)bonusResponse.result.SpecGroups[id].TotalJackPotWin, false, 0);
                    // Set at build time, as in the silver jackpot branch; the state is Type
                    // followed by CollectCount.
                    _chests[id].FindById("prize_value").StateMachine.SwitchToState( bonusResponse.result.SpecGroups[id].Type +  bonusResponse.result.SpecGroups[id].CollectCount);
                    actionsList.Add(new ChangeStateAndWaitDurationAction(_chests[i].FindById("chest"), "shake"));
                }
            }
            return new SequenceAction(actionsList);
        }

        /// <summary>
        /// Gold counterpart of SilverChestsSpecialOpening; it runs only after every silver jackpot
        /// chest has finished.
        /// </summary>
        private SequenceAction GoldChestsSpecialOpening(IBonusResponse bonusResponse, Node bonusScene)
        {
            List<AbstractAction> actionsList = new List<AbstractAction>();
            actionsList.Add(new EmptyIntervalAction(0));
            for (int i = 0; i < _chests.Count; i++)
            {
                if (bonusResponse.result.SpecGroups[i].SymbolId == 2 && bonusResponse.result.SpecGroups[i].Type == "JackPot")
                {
                    int chestCount = i;
                    Vector2D startPos = bonusScene.FindById("chestHolder_0").TransformModel.Position;
                    Vector2D endPos = bonusScene.FindById("chest_holder_" + i).TransformModel.Position * bonusScene.FindById("scatterNode").TransformModel.Scale + bonusScene.FindById("holders").TransformModel.Position;
                    var firstInterpolation = new InterpolateIntervalAction<Vector2D>()
                    {
                        Duration = 300,
                        StartValue = endPos,
                        EndValue = startPos,
                        InterpolateFunction = Vector2D.LinearInterpolation
                    };
                    firstInterpolation.ValueChange += movePos =>
                    {
                        _chests[chestCount].TransformModel.Position = movePos;
                    };
                    var secondInterpolation = new InterpolateIntervalAction<Vector2D>()
                    {
                        Duration = 300,
                        StartValue = startPos,
                        EndValue = endPos,
                        InterpolateFunction = Vector2D.LinearInterpolation
                    };
                    secondInterpolation.ValueChange += movePos =>
                    {
                        _chests[chestCount].TransformModel.Position = movePos;
                    };
                    // Raises DrawOrder to 100 for the move, then restores the index value
                    // CreateChests set.
                    actionsList.Add(new SequenceAction(
                        new FuncIntervalAction(() => _chests[chestCount].DrawOrder = 100, true),
                        firstInterpolation,
                        new ChangeStateAndWaitDurationAction(_chests[chestCount].FindById("chest"), "special_open"),
                        secondInterpolation,
                        new FuncIntervalAction(() => _chests[chestCount].DrawOrder = chestCount, true)
                    ));
                }
            }
            return new SequenceAction(actionsList);
        }

        /// <summary>
        /// Red chests (SymbolId 3) fill two texts: fg_txt gets the formatted TotalJackPotWin and
        /// prize_txt the raw CollectCount. Then prize_value switches to the Type state and the
        /// chest opens, with no pause between chests.
        /// </summary>
        private SequenceAction RedChestsOpening(IBonusResponse bonusResponse, Node bonusScene)
        {
            List<AbstractAction> actionsList = new List<AbstractAction>();
            actionsList.Add(new EmptyIntervalAction(0));
            for (int i = 0; i < _chests.Count; i++)
            {
                if (bonusResponse.result.SpecGroups[i].SymbolId == 3)
                {
                    int id = i;
                    actionsList.Add(new FuncIntervalAction(() =>
                    {
                        _chests[id].FindById<BitmapTextNode>("fg_txt").Text = NumberFormatter.FormatLongCoins1K((double)bonusResponse.result.SpecGroups[id].TotalJackPotWin, false, 0);
                        _chests[id].FindById<BitmapTextNode>("prize_txt").Text = (bonusResponse.result.SpecGroups[id].CollectCount).ToString();
                        _chests[id].FindById("prize_value").StateMachine.SwitchToState(
                            bonusResponse.result.SpecGroups[id].Type);
                    }, true));
                    actionsList.Add(new ChangeStateAndWaitDurationAction(_chests[i].FindById("chest"), "open"));
                }
            }
            return new SequenceAction(actionsList);
        }
    }
}
