/*
 * Runs the hold-and-respin feature of a slot on top of a shared game state machine. The
 * constructor chains its own steps into the enter actions of the free-spin popup, recovery,
 * acceleration and stop states, and hooks reel-stop and popup events. During respins, prize
 * symbols listed in the spin response become extra DropDown entities that fall to a free row of
 * their reel; they are counted per reel in _respinPrizeReels and mapped in _droppedPositions. At
 * stop, Special groups expand, collect, multiply or unlock reels after a ball overlay has
 * announced them. Most steps build deferred action sequences that read CurrentResponse, so the
 * state machine's order of calls decides what each one sees.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.ReelsEngine;
using Solrivex.Shared.Utils;
using MetroLog;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl.EntitySystems;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using Action = System.Action;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game148
{
    /// <summary>
    /// Uses CollectFromIconToMachineHolderWithStartOffset and GetDestinationMovingScenePosition,
    /// which are not defined in this class, to build fly-to-holder actions toward the footer. All
    /// of its wiring happens in the constructor.
    /// </summary>
    internal class Game148RespinController:FlyActionHelper
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("Game148Spin");
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly MultiSceneReelsEngineV2 _reelEngine;
        private readonly IMultiSceneIconResourceProvider _iconResourceProvider;
        /// <summary>
        /// Number of prize entities already placed on each reel, keyed by reel index. The drop and
        /// ball-height steps subtract it from the reel capacity to find the next free row; for
        /// example, capacity 3 with 1 placed gives row 1. It grows in the recovery, scatter-exit
        /// and drop steps and is cleared only when the end-of-free-spins popup is entered.
        /// </summary>
        private readonly Dictionary<int, int> _respinPrizeReels;
        private readonly ServiceContainer _container;
        protected ITotalWinController _totalWinController;
        protected readonly Node _root;
        /// <summary>
        /// One activator per reel, created in InitNodes. ReelStopped hands a per-reel drop action
        /// to the first idle activator and frees that slot when the action is done.
        /// </summary>
        private List<ActionActivator> _actionActivators;
        private readonly IReelSoundModel _reelsSoundModel;
        /// <summary>
        /// Content manager passed in as the constructor's second argument; InitializeBall loads the
        /// ball overlay scene from it.
        /// </summary>
        private readonly IHierarchicContentManager _ballFeatureContentManager;
        /// <summary>
        /// Ball overlay node, created by InitializeBall and removed by DeinitializeBall.
        /// ShowSpecialFeatureActivator and StopSpecialBallAction send events to its children, so
        /// InitializeBall must have run earlier in the free-spin flow.
        /// </summary>
        private Node _ballFeature;
        /// <summary>
        /// Node with id reelhider, found in InitNodes. FreezeReels, UnlockReelsInRespin and the
        /// end-popup exit handler drive it with close, open and default events.
        /// </summary>
        private Node _reelHider;
        private readonly ISlotContentManagerProvider _slotContentManagerProvider;
        /// <summary>
        /// Set by AddEntitiesOnScatterExited after it has placed prize entities. The parameterless
        /// DropDownAction that follows it in the popup sequence then skips once instead of placing
        /// them a second time, and resets the flag.
        /// </summary>
        private bool _alreadySet;
        /// <summary>
        /// Set when the scatter end state exits and consumed by AddEntitiesOnScatterExited, which
        /// acts only once per set.
        /// </summary>
        private bool _isScatterTriggered;
        /// <summary>
        /// One flag per reel, true once that reel's drop animations are finished or not needed.
        /// ReelStopped sets the entry to false, the per-reel DropDownAction sets it back, and the
        /// Stop sequence tests all entries.
        /// </summary>
        private List<bool> _reelsDropped;
        /// <summary>
        /// Maps a prize's original grid position (reel = pos % ReelCount, line = pos / ReelCount)
        /// to the engine position of the row it dropped to. Collect and multiply search the values
        /// for the dropped-to position to recover the original key, which locates the response
        /// group. ClearDroppedPositions empties it at the end of each Stop sequence.
        /// </summary>
        private Dictionary<int, int> _droppedPositions;

        /// <summary>
        /// Resolved on first use rather than in the constructor, then cached in the field.
        /// </summary>
        protected ITotalWinController TotalWinController => _totalWinController ?? (_totalWinController = _container.GetService<ITotalWinControllerProvider>().Controller);

        public Game148RespinController(ServiceContainer container, IHierarchicContentManager wildReelContentManager):base(container)
        {
            _container = container;
            _slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();
            _ballFeatureContentManager = wildReelContentManager;
            // Both casts use as, so an engine or icon provider of another type yields null here
            // rather than throwing.
            _reelEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngineV2;
            _iconResourceProvider = container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            _respinPrizeReels = new Dictionary<int, int>();
            _droppedPositions = new Dictionary<int, int>();
            _root = container.GetService<reelengine.pcl.ISlotGame>().GameNode;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

            // Keeps any enter action already set on the state, or an empty one, and runs it first;
            // then come the scatter-exit placement, the popup drop and the ball load. The methods
            // are passed to LazyAction as delegates rather than called here, so nothing reads
            // CurrentResponse while the constructor runs. AddEntitiesOnScatterExited must stay
            // before DropDownAction because it sets _alreadySet, which makes DropDownAction skip
            // once.
            _gameStateMachine.BeginFreeSpinsPopup.EnterAction =
                new SequenceAction(_gameStateMachine.BeginFreeSpinsPopup.EnterAction ??
                                   new EmptyIntervalAction(0),
                    new LazyAction(AddEntitiesOnScatterExited),
                    new LazyAction(DropDownAction),
                    new LazyAction(InitializeBall)
                );
            _gameStateMachine.EndFreeSpinsPopup.EnterAction =
                new SequenceAction(_gameStateMachine.EndFreeSpinsPopup.EnterAction ??
                                   new EmptyIntervalAction(0),
                    new LazyAction(DeinitializeBall)
                );

            // Unlike the popup chain, the feature steps here run before the state's existing stop
            // action. The order matters. The ball is stopped first, and the ConditionAction then
            // tests that every reel has finished its drops. Expand, collect and multiply read
            // _droppedPositions, the final prize collection runs next, and only after that is the
            // map cleared.
            _gameStateMachine.Stop.EnterAction =
                new SequenceAction(
                    new LazyAction(StopSpecialBallAction),
                    new ConditionAction(() =>_reelsDropped.All(x=>x)),
                    new LazyAction(ExpandReelsInRespin),
                    new LazyAction(CollectReelInRespin),
                    new LazyAction(MultiplyReelInRespin),
                    new LazyAction(StopEntered),
                    new LazyAction(ClearDroppedPositions),
                    _gameStateMachine.Stop.EnterAction ??
                    new EmptyIntervalAction(0)
                );

            // On recovery, the prize entities are rebuilt from the response and the ball overlay
            // is loaded before the state's own enter action runs.
            _gameStateMachine.FreeSpinsRecovery.EnterAction =
                new SequenceAction(
                    new LazyAction(AddEntitiesOnrecovery),
                    new LazyAction(InitializeBall),
                    _gameStateMachine.FreeSpinsRecovery.EnterAction ??
                    new EmptyIntervalAction(0)
                );

            // Only records the exit; the placement itself waits for the next BeginFreeSpinsPopup
            // enter action.
            _gameStateMachine.EndScatter.Exited += () =>
                _isScatterTriggered = true;


            // Shows the ball announcement for the coming respin, then handles a fake response,
            // before the state's original enter action runs.
            _gameStateMachine.WaitAccelerationComplete.EnterAction =
                new SequenceAction(
                    new LazyAction(ShowSpecialFeatureActivator),
                    new LazyAction(InternetConnectionLostHandle),
                    _gameStateMachine.WaitAccelerationComplete.EnterAction ??
                    new EmptyIntervalAction(0)
                );
            // Entering the free-spin popup and entering recovery both rebuild the engine's
            // FrozenReels list and the reel hider from the HoldPositions group.
            _gameStateMachine.BeginFreeSpinsPopup.Entered += FreezeReels;
            _gameStateMachine.FreeSpinsRecovery.Entered += FreezeReels;
            // Ends the feature. It removes DropDown-tagged entities and resets the per-reel prize
            // counts and FrozenReels. It also strips the HoldPositions and SymbolPrice groups out
            // of the current response's list, so later steps that read that response no longer
            // find prize data.
            _gameStateMachine.EndFreeSpinsPopup.Entered += () =>
            {
                _reelEngine.RemoveEntitiesByFilter(_iconResourceProvider, "DropDown");
                _respinPrizeReels.Clear();

                _reelEngine.FrozenReels.Clear();

                if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null)
                {
                    var holdGroup =
                        _gameStateMachine.CurrentResponse.SpecialSymbolGroups?
                            .Where(s => s.Type == "HoldPositions").ToList();

                    var simbolGroup = GetSymbols(_gameStateMachine.CurrentResponse)?.ToList();
                    if (simbolGroup != null)
                    {
                        foreach (var symbolGroup in holdGroup)
                        {
                            _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Remove(symbolGroup);
                        }
                    }

                    if(holdGroup != null)
                        foreach (var symbolGroup in simbolGroup)
                        {
                            _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Remove(symbolGroup);
                        }
                }
            };
            
            // Returns the reel hider to its default state once the end popup closes.
            _gameStateMachine.EndFreeSpinsPopup.Exited += () =>
            {
                _reelHider.StateMachine.SendEvent(new ParamEvent<string>("default"));
            };
            // Each reel stop schedules that reel's drop animation through ReelStopped.
            _reelEngine.ReelStoped += ReelStopped;

            
            // InitNodes must run here because ReelStopped indexes _reelsDropped and
            // _actionActivators as soon as a reel stops.
            InitNodes();
            CreateSystems();
        }

        /// <summary>
        /// Registers an entity system over the engine's entity engine, built with the DropDown tag
        /// and the AccelerationInterpolate and BrakingCalculationInfo names. UpdateOrder 101 fixes
        /// where it runs among the engine's update passes.
        /// </summary>
        private void CreateSystems()
        {
            var system = new RemoveComponentsSystem(_reelEngine.EntityEngine,
                "DropDown",
                "AccelerationInterpolate",
                "BrakingCalculationInfo")
            {
                UpdateOrder = 101
            };
            system.Register();
        }

        /// <summary>
        /// Builds the reel unlock sequence for each Special group with SubType unlock in the
        /// current response. With no matching group, the result is a sequence holding only an empty
        /// action. A bare empty action is returned only when the response or its group list is
        /// null.
        /// </summary>
        private AbstractAction UnlockReelsInRespin()
        {
            var unlockGroups =
                _gameStateMachine.CurrentResponse?.SpecialSymbolGroups?.Where(
                    s => !string.IsNullOrEmpty(s.Type) && s.Type == "Special" && s.SubType == "unlock");
            if (unlockGroups == null)
                return new EmptyIntervalAction(0);

            var actions = new List<AbstractAction>()
            {
                new EmptyIntervalAction(0)
            };

            foreach (var group in unlockGroups)
            {
                // The reel to unlock is the group's TotalJackPotWin truncated to int, not
                // CollectCount as in the other special steps.
                var reel = (int)group.TotalJackPotWin.GetValueOrDefault();
                var prizeItemsPos = new List<int>();
                for (var i = 0; i < _reelEngine.ReelConfig.ReelCount; i++)
                {
                    // Every reel keeps its row count from the Sizes group except the unlocked one,
                    // which gets 3. For example, unlocking reel 2 with Sizes [4,5,6,6,5,4] yields
                    // [4,5,3,6,5,4]. The response must hold a Sizes group with an entry for each
                    // reel.
                    prizeItemsPos.Add(i == reel
                        ? 3
                        : _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "Sizes")
                            .Positions[i].GetValueOrDefault());
                }

                actions.Add(_container.GetService<MegawaysPositionUpdaterComponent>().UpdateConfig(prizeItemsPos));
                // Every stopped entity on the unlocked reel's visible lines is given id 73 and its
                // icon is rebuilt.
                actions.Add(new FuncIntervalAction(() =>
                {
                    for (var line = 0; line < _reelEngine.ReelConfig.LineCount; line++)
                    {
                        var stopedEntities = _reelEngine.GetStopedEntities(reel, line, true);
                        if (stopedEntities != null)
                            foreach (var stopedEntity in stopedEntities)
                            {
                                Game141HelperComponent.ReplaceEntityId(_reelEngine, _iconResourceProvider,
                                    stopedEntity, 73);

                                Game141HelperComponent.AddIconToEntity(_reelEngine, _iconResourceProvider,
                                    stopedEntity);
                            }
                    }
                }, true));
                actions.Add(new FuncIntervalAction(() =>
                {
                    // Takes the reel out of FrozenReels and opens the hider on one side: reel 0
                    // sends open_5, and any other reel sends open_0.
                    _reelEngine.FrozenReels.Remove((int)group.TotalJackPotWin.GetValueOrDefault());
                    _reelHider.StateMachine.SendEvent(group.TotalJackPotWin.GetValueOrDefault() == 0
                        ? new ParamEvent<string>("open_5")
                        : new ParamEvent<string>("open_0"));
                }, true));
            }

            return new SequenceAction(actions);
        }

        /// <summary>
        /// Animates prize values on each reel named by a Special multiplier group. Every line of
        /// every such reel gets its own sequence, and all of them run in parallel, so the win
        /// animations play together.
        /// </summary>
        private AbstractAction MultiplyReelInRespin()
        {
            var holdGroup = _gameStateMachine.CurrentResponse;
            var multiplyGroups =
                holdGroup.SpecialSymbolGroups?.Where(
                    s => !string.IsNullOrEmpty(s.Type) && s.Type == "Special" && s.SubType == "multiplier");
            if (multiplyGroups == null)
                return new EmptyIntervalAction(0);

            var actions = new List<AbstractAction>();
            actions.Add(new EmptyIntervalAction(0));

            foreach (var group in multiplyGroups)
            {
                // Multiplier groups name their reel in CollectCount.
                var reel = group.CollectCount.GetValueOrDefault();
                for (var line = 0; line < _reelEngine.ReelConfig.LineCount; line++)
                {
                    var seqActions = new List<AbstractAction>();
                    seqActions.Add(new EmptyIntervalAction(0));
                    // Entities are looked up under 71 + 4 or 11 + 4, chosen by whether the view
                    // cell holds a value below 20. A cell with no DropDown entity of that id adds
                    // only an empty step.
                    var iconId = 71;
                    if (holdGroup.ViewReels[reel][line] < 20)
                        iconId = 11;

                    var frozenEntity =
                        _reelEngine.GetEntity(reel, line, iconId + 4, "DropDown");
     
                    var pos = _reelEngine.GetPosition(reel, line);
                    if (frozenEntity != null)
                    {
                        var totalWin = 0d;
                        // If a prize dropped into this position during the spin, its value comes
                        // from the group at its original position, which is the map key whose
                        // value is pos. For example, an entry 3 -> p means the prize listed at
                        // grid position 3 now sits at engine position p, so the lookup at p uses
                        // position 3. Values come from groups of Type multiplier and are computed
                        // when the sequence is built.
                        if (_droppedPositions.ContainsValue(pos))
                            totalWin = GetMultiplierSymbols(holdGroup).FirstOrDefault(x =>
                                           x.Positions.FirstOrDefault().GetValueOrDefault() == _droppedPositions.Keys
                                               .Where(y => _droppedPositions[y] == pos).FirstOrDefault())
                                       .TotalJackPotWin.GetValueOrDefault();
                        else
                        {
                            totalWin = GetMultiplierSymbols(holdGroup)
                                .FirstOrDefault(x => x.Positions.FirstOrDefault().GetValueOrDefault() == pos)
                                .TotalJackPotWin.GetValueOrDefault();
                        }

                        seqActions.Add(new FuncIntervalAction(() =>
                        {
                            _reelEngine.StartAnimation(frozenEntity, "win");
                        }, true));
                        seqActions.Add(new FuncIntervalAction(() =>
                        {
                            Game141HelperComponent.SetTextOnEntity(
                                _reelEngine.EntityEngine.GetComponentIndex("IconNode"),
                                frozenEntity, totalWin.FormatLongCoins1K());
                        }, true));
                        // Holds the win state for the animation's own length before stopping it.
                        seqActions.Add(new EmptyIntervalAction(_reelEngine.IconAnimationHelper.GetEntityAnimDuration(frozenEntity, "win")));
                        seqActions.Add(new FuncIntervalAction(() =>
                        {
                            _reelEngine.StopAnimation(frozenEntity, "win");
                        }, true));
                    }

                    actions.Add(new SequenceAction(seqActions));
                }
            }

            return new ParallelAction(actions);
        }

        /// <summary>
        /// For each Special collect group, collects the prize values on the reel named by
        /// CollectCount into the footer total. The running total starts at the free-spin total
        /// minus the prizes on that reel, and each collected icon adds its value. For example, a
        /// total of 500 with prizes 50 then 30 on the reel shows 420, then 470, then 500. All steps
        /// run one after another in a single sequence.
        /// </summary>
        private AbstractAction CollectReelInRespin()
        {
            var holdGroup = _gameStateMachine.CurrentResponse;
            var collectGroups =
                holdGroup.SpecialSymbolGroups?.Where(
                    s => !string.IsNullOrEmpty(s.Type) && s.Type == "Special" && s.SubType == "collect");
            if (collectGroups == null)
                return new EmptyIntervalAction(0);

            var actions = new List<AbstractAction>();
            actions.Add(new EmptyIntervalAction(0));

            foreach (var group in collectGroups)
            {
                var reel = group.CollectCount.GetValueOrDefault();
                // Groups of Type SymbolPrice whose first position lies on this reel, that is,
                // position % ReelCount == reel.
                var prizeGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups
                    .Where(x => x.Type == "SymbolPrice" && (x.Positions.FirstOrDefault() % _reelEngine.ReelConfig.ReelCount) == reel)
                    .ToList();
                var winWithMultipliers = prizeGroup.Sum(x => x.TotalJackPotWin.GetValueOrDefault());
                var totalWin = holdGroup.FreeSpinsInfo.TotalWin.GetValueOrDefault() - winWithMultipliers;
                actions.Add(new FuncIntervalAction(() =>
                {
                    // A starting total of zero resets the win display instead of showing 0.
                    if (totalWin == 0d)
                    {
                        TotalWinController.ResetWinState();
                    }
                    else
                    {
                        TotalWinController.ShowTotalWin(totalWin, 600);
                    }
                }, true));


                for (var i = 0; i < _reelEngine.ReelConfig.LineCount; i++)
                {
                    var footerContainer = (_container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider)?.Footer;
                    var animNode = footerContainer.FindById("glowAnimation");
                    var totalWinHolder = footerContainer.FindById("TotalWinHolder");

                    var iconId = 71;
                    if (holdGroup.ViewReels[reel][i] < 20)
                        iconId = 11;
                    var frozenEntity =
                        _reelEngine.GetEntity(reel, i, iconId + 4, "DropDown");
                    var pos = _reelEngine.GetPosition(reel, i);
                    if (frozenEntity != null)
                    {
                        // Uses the same original-position lookup as MultiplyReelInRespin, but
                        // against SymbolPrice groups.
                        var iconWin = 0d;
                        if (_droppedPositions.ContainsValue(pos))
                            iconWin = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x =>
                                    x.Type == "SymbolPrice" &&
                                    x.Positions.FirstOrDefault() ==
                                    _droppedPositions.Keys.Where(y => _droppedPositions[y] == pos).FirstOrDefault())
                                .TotalJackPotWin.GetValueOrDefault();
                        else
                        {
                            iconWin = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x =>
                                    x.Type == "SymbolPrice" && x.Positions.FirstOrDefault() == pos)
                                .TotalJackPotWin.GetValueOrDefault();
                        }


                        var toCollectPosition = GetDestinationMovingScenePosition(totalWinHolder);
                        // The fly starts from the icon's position, offset by half the reel's
                        // symbol size. Item1 and Item2 are placed back to back in the sequence.
                        var actionsFlyTicket = CollectFromIconToMachineHolderWithStartOffset(pos,
                            toCollectPosition,
                            new Vector2D(_reelEngine.InternalConfig.SymbolSizeByReel[reel].X *
                                         0.5f,
                                _reelEngine.InternalConfig.SymbolSizeByReel[reel].Y *
                                0.5f), 0, false);
                        actions.Add(new FuncIntervalAction(() =>
                        {
                            _reelEngine.StartAnimation(frozenEntity, "collect");
                        }, true));
                        actions.Add(actionsFlyTicket.Item1);
                        actions.Add(actionsFlyTicket.Item2);
                        actions.Add(new FuncIntervalAction(() =>
                        {
                            // totalWin is captured by the closure, so each collect adds onto the
                            // value left by the previous one when the actions run, not when they
                            // are built.
                            totalWin += iconWin;
                            var showingTotalWon = totalWin;
                            TotalWinController.AddTotalWin(showingTotalWon, iconWin, 600);
                            animNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                        }, true));
                        actions.Add(new FuncIntervalAction(() =>
                        {
                            _reelEngine.StopAnimation(frozenEntity, "collect");
                        }, true));
                    }
                }
            }

            return new SequenceAction(actions);
        }

        /// <summary>
        /// Wrapped in an action so the map is emptied in sequence after collect and multiply have
        /// read it, not when the Stop chain is assembled.
        /// </summary>
        private AbstractAction ClearDroppedPositions()
        {
            return new SequenceAction(new FuncIntervalAction(() => _droppedPositions.Clear(), true));
        }

        /// <summary>
        /// Ends the ball overlay at stop time on a freeRespin response whose event is not started;
        /// any other response gets an empty action. For each Special group other than unlock, it
        /// queues three steps: stop the flying balls, wait 1700 ms, and reset the balls to default.
        /// With no such group, the flying balls are reset immediately when this method is called,
        /// rather than inside the returned sequence.
        /// </summary>
        private AbstractAction StopSpecialBallAction()
        {
            var response = _gameStateMachine.CurrentResponse;
            if (!(response.IsFreeSpins && response.FreeSpinsInfo.Name == "freeRespin") ||
                response.FreeSpinsInfo.Name == "freeRespin" && response.FreeSpinsInfo.Event == "started")
            {
                return new EmptyIntervalAction(0);
            }

            var specialSymbols =
                response.SpecialSymbolGroups?.Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == "Special" && s.SubType != "unlock")
                    .ToList();
            var actions = new List<AbstractAction>();
            actions.Add(new EmptyIntervalAction(0));
            if (specialSymbols != null && specialSymbols.Count != 0)
            {
                foreach (var group in specialSymbols)
                {
                    actions.Add(new FuncIntervalAction(() =>
                    {
                        _ballFeature.FindAllById<Node>("flying_ball").ForEach(x =>
                            x.StateMachine.SendEvent(new ParamEvent<string>("stop")));
                    }, true));
                    actions.Add(new EmptyIntervalAction(1700));
                    actions.Add(new FuncIntervalAction(() =>
                    {
                        _ballFeature.FindAllById<Node>("ball").ForEach(
                            x => x.StateMachine.SendEvent(new ParamEvent<string>("default")));
                    }, true));
                }
            }
            else
            {
                _ballFeature.FindAllById<Node>("flying_ball").ForEach(
                    x => x.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }

            return new SequenceAction(actions);
        }

        /// <summary>
        /// Uses only the first Special expand group. Its CollectCount gives the reel, and its
        /// PreviousPositions give the icon ids for the expanded column.
        /// </summary>
        private AbstractAction ExpandReelsInRespin()
        {
            var holdGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups;
            var expandGroup =
                holdGroup?.FirstOrDefault(s =>
                    !string.IsNullOrEmpty(s.Type) && s.Type == "Special" && s.SubType == "expand");
            return expandGroup != null
                ? ExpandReelAction(expandGroup.CollectCount.GetValueOrDefault(), expandGroup.PreviousPositions)
                : new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Turns a reel into a full-height column. It fires the replace_icons_{reel} node and waits
        /// 1000 ms. It then re-skins every stopped entity on the reel and moves the prize entity
        /// down by three rows. The lines one past each visible edge get id 13. Finally, the row
        /// sizes are rewritten: LineCount for this reel and the Sizes values for the others.
        /// </summary>
        private AbstractAction ExpandReelAction(int reel, IList<int?> newViewReels)
        {
            var actions = new List<AbstractAction>();
            var replacer = _root.FindById("replace_icons_" + reel);
            actions.Add(new FuncIntervalAction(() => replacer.StateMachine.SendEvent(new ParamEvent<string>("replace")), true));
            actions.Add(new EmptyIntervalAction(1000));
            for (var line = -1; line < _reelEngine.ReelConfig.LineCount + 1; line++)
            {
                if (line >= 0 && line < _reelEngine.ReelConfig.LineCount)
                {
                    var frozenEntity =
                        _reelEngine.GetEntity(reel, line, 75,
                            "DropDown");
                    var stoppedEntities = _reelEngine.GetStopedEntities(reel, line, true);
                    // The colour state is color_ plus the SpinType group's CollectCount, or
                    // color_1 when there is no SpinType group; every placement step uses the same
                    // rule.
                    var state = "color_1";
                    if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null &&
                        _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "SpinType"))
                    {
                        state = "color_" + _gameStateMachine
                                    .CurrentResponse.SpecialSymbolGroups
                                    .FirstOrDefault(g => g.Type == "SpinType")
                                    .CollectCount.GetValueOrDefault();
                    }

                    foreach (var entity in stoppedEntities)
                    {
                        // Plain entities take their new id from newViewReels[line]; the prize
                        // entity itself is skipped here and handled below.
                        if (frozenEntity == null || (
                                frozenEntity != null && entity != frozenEntity))
                        {
                            var actualLine = newViewReels[line].GetValueOrDefault();
                            actions.Add(new FuncIntervalAction(() =>
                            {
                                Game141HelperComponent.ReplaceEntityId(_reelEngine, _iconResourceProvider, entity,
                                    actualLine);
                                Game141HelperComponent.AddIconToEntity(_reelEngine, _iconResourceProvider, entity);
                                var nodeIcon = entity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"))
                                    .FindById("color");
                                nodeIcon?.SendEventIfNeeded(state);
                            }, true));
                        }
                    }

                    if (frozenEntity != null)
                    {
                        var oldPosition = _reelEngine.InternalConfig.ReelsOffset[reel];
                        var endPosition = new Vector2D(
                            (_reelEngine.ReelConfig.SymbolSize.X) * reel +
                            oldPosition.X,
                            (_reelEngine.ReelConfig.SymbolSizeByReel[reel].Y) * (line + 3) +
                            oldPosition.Y);

                        var actualLine = newViewReels[line + 3].GetValueOrDefault();
                        var pos = _reelEngine.GetPosition(reel, line);
                        // line is copied because the for-loop variable is shared across iterations
                        // and the closure runs later. The text is read now, before the id change,
                        // and is written back afterwards.
                        var currentLine = line;
                        
                        var totalWin = frozenEntity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode")).FindAllById<BitmapTextNode>("icon_txt").FirstOrDefault()?.Text;
                        actions.Add(new FuncIntervalAction(() =>
                        {
                            Game141HelperComponent.ReplaceEntityId(_reelEngine, _iconResourceProvider, frozenEntity,
                                actualLine + 4);
                            Game141HelperComponent.AddIconToEntity(_reelEngine, _iconResourceProvider, frozenEntity);
                            var nodeIcon = frozenEntity
                                .Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"))
                                .FindById("color");
                            nodeIcon?.SendEventIfNeeded(state);

                            frozenEntity.Set(
                                _reelEngine.EntityEngine.GetComponentIndex("Position"), endPosition);
                            frozenEntity.Set(
                                _reelEngine.EntityEngine.GetComponentIndex("LineIndex"), currentLine + 3);
                            Game141HelperComponent.SetTextOnEntity(_reelEngine.EntityEngine.GetComponentIndex("IconNode"),
                                frozenEntity, totalWin);
                        }, true));
                    }
                }
                else
                {
                    // The two lines just outside the visible rows are re-skinned with id 13.
                    var edgeEntities = _reelEngine.GetStopedEntities(reel, line, true);
                    foreach (var entity in edgeEntities)
                    {
                        actions.Add(new FuncIntervalAction(() =>
                        {
                            Game141HelperComponent.ReplaceEntityId(_reelEngine, _iconResourceProvider, entity, 13);
                            Game141HelperComponent.AddIconToEntity(_reelEngine, _iconResourceProvider, entity);
                        }, true));
                    }
                }
            }

            // Row sizes for the position updater: LineCount for the expanded reel, and the Sizes
            // group value for every other reel.
            var list = new List<int>();
            for (int i = 0; i < _reelEngine.ReelConfig.ReelCount; i++)
            {
                if (i == reel)
                    list.Add((int) _reelEngine.ReelConfig.LineCount);
                else
                {
                    list.Add(_gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "Sizes")
                        .Positions[i].GetValueOrDefault());
                }
            }

            actions.Add(_container.GetService<MegawaysPositionUpdaterComponent>().UpdateConfig(list));


            var action = new SequenceAction(actions.ToList());
            return action;
        }

        /// <summary>
        /// Only a fake response is handled. After a freeRespin response, every view cell is
        /// overwritten with 13 at once, when this method runs. Otherwise a row-size update of 6 for
        /// each of six reels is returned. Real responses yield an empty action.
        /// </summary>
        private AbstractAction InternetConnectionLostHandle()
        {
            if (_gameStateMachine.CurrentResponse.IsFakeResponse)
            {
                if (_gameStateMachine.PreviousResponse != null && _gameStateMachine.PreviousResponse.IsFreeSpins &&
                    _gameStateMachine.PreviousResponse.FreeSpinsInfo.Name == "freeRespin")
                {
                    for (int icons = 0; icons < _gameStateMachine.CurrentResponse.ViewReels.Count; icons++)
                    {
                        for (int i = 0; i < _gameStateMachine.CurrentResponse.ViewReels[icons].Count; i++)
                            _gameStateMachine.CurrentResponse.ViewReels[icons][i] = 13;
                    }
                }
                else
                {
                    return new SequenceAction(
                        _container.GetService<MegawaysPositionUpdaterComponent>().UpdateConfig(new List<int>()
                            {6, 6, 6, 6, 6, 6})
                    );
                }
            }


            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Builds the ball announcement shown while reels accelerate on a freeRespin response whose
        /// event is not started. With Special groups, each group gets its own step that sets the
        /// ball, height and type states and the multiplier text, followed by 1000 ms; unlock groups
        /// also stop the ball and run the unlock. With none, a randomly chosen reel, type and
        /// multiplier are shown for 3000 ms.
        /// </summary>
        private AbstractAction ShowSpecialFeatureActivator()
        {
            var response = _gameStateMachine.CurrentResponse;
            if (!(response.IsFreeSpins && response.FreeSpinsInfo.Name == "freeRespin") ||
                response.FreeSpinsInfo.Name == "freeRespin" && response.FreeSpinsInfo.Event == "started")
            {
                return new EmptyIntervalAction(0);
            }

            var specialSymbols =
                response.SpecialSymbolGroups?.Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == "Special")
                    .ToList();
            var actions = new List<AbstractAction>();
            actions.Add(new EmptyIntervalAction(0));
            if (specialSymbols != null && specialSymbols.Count != 0)
            {
                foreach (var group in specialSymbols)
                {
                    var focusReel = group.CollectCount.GetValueOrDefault();
                    // Row capacity of the reel in standard symbol heights: SymbolSize.Y / per-reel
                    // height * LineCount. For example, 200 / 100 * 3 gives 6, and equal heights
                    // give LineCount.
                    var containerHeight = _reelEngine.ReelConfig.SymbolSize.Y / _reelEngine.ReelConfig.SymbolSizeByReel[focusReel].Y * _reelEngine.ReelConfig.LineCount;
                    // The free row counts down from capacity - 1 by the number of prizes already
                    // on the reel: capacity 3 with no prize gives 2, and with one prize gives 1. A
                    // full reel (-1) becomes a random 3 or 4 when the capacity is 3, and 0
                    // otherwise.
                    var heightFreeIndex = _respinPrizeReels.ContainsKey(focusReel) ? (int) containerHeight - _respinPrizeReels[focusReel] - 1 : (int) containerHeight - 1;

                    if (heightFreeIndex == -1)
                    {
                        heightFreeIndex = (int) containerHeight == 3 ? new Random().Next(3, 5) : 0;
                    }
                    else
                    {
                        // freeCount starts at the index and loses one on each of the index + 1
                        // passes when the cell at that index holds 11 or 71. For example, with
                        // index 2, a cell holding another value leaves freeCount at 2, so a random
                        // row 0 or 1 is chosen. A cell holding 11 brings freeCount to -1, and the
                        // index becomes 0.
                        var freeCount = heightFreeIndex;
                        for (var row = 0; row <= heightFreeIndex; row++)
                        {
                            if (response.ViewReels[focusReel][heightFreeIndex] == 11 ||
                                response.ViewReels[focusReel][heightFreeIndex] == 71)
                                freeCount--;
                        }

                        if (freeCount > 0)
                            heightFreeIndex = new Random().Next(0, heightFreeIndex);
                        if (freeCount == -1)
                            heightFreeIndex = 0;
                    }

                    var multiplier = (int) group.TotalJackPotWin.GetValueOrDefault();
                    // Unlock groups name their reel in TotalJackPotWin and always use height 3 and
                    // row 1. The multiplier text above is still taken from TotalJackPotWin.
                    if (group.SubType == "unlock")
                    {
                        focusReel = (int) group.TotalJackPotWin.GetValueOrDefault();
                        heightFreeIndex = 1;
                        containerHeight = 3f;
                    }

                    // The state name joins capacity and row without a separator; for example,
                    // capacity 3 and row 1 give height_31.
                    var heightState = "height_" + containerHeight.ToString() + heightFreeIndex.ToString();

                    actions.Add(new FuncIntervalAction(() =>
                    {
                        _ballFeature.FindById("ball").StateMachine.SendEvent(
                            new ParamEvent<string>("complete_" + focusReel.ToString()));
                        _ballFeature.FindById("height").StateMachine.SendEvent(
                            new ParamEvent<string>(heightState));
                        _ballFeature.FindAllById<Node>("type")
                            .ForEach(x => x.StateMachine.SendEvent(new ParamEvent<string>(group.SubType)));
                        var multipliers = _ballFeature.FindAllById<BitmapTextNode>("mult");
                        if (multipliers != null && multipliers.Any())
                        {
                            foreach (var multiplierNode in multipliers)
                                multiplierNode.Text = multiplier.ToString();
                        }
                    }, true));
                    actions.Add(new EmptyIntervalAction(1000));

                    if (group.SubType == "unlock")
                    {
                        actions.Add(new EmptyIntervalAction(1000));
                        actions.Add(new FuncIntervalAction(() =>
                        {
                            _ballFeature.FindAllById<Node>("flying_ball").ForEach(x =>
                                x.StateMachine.SendEvent(new ParamEvent<string>("stop")));
                        }, true));
                        actions.Add(new EmptyIntervalAction(1700));
                        actions.Add(new FuncIntervalAction(() =>
                        {
                            _ballFeature.FindAllById<Node>("ball").ForEach(
                                x => x.StateMachine.SendEvent(new ParamEvent<string>("default")));
                        }, true));
                        // Built now, so UnlockReelsInRespin reads the current response when the
                        // announcement is assembled.
                        actions.Add(UnlockReelsInRespin());
                    }
                }
            }
            else
            {
                // Next's upper bound is exclusive, so focusReel is 1 to 3 and state is 0 to 3. In
                // the switch below, 0 maps to unlock, 1 to expand, 2 to collect and 3 to
                // multiplier. All further choices happen inside the action, when it runs.
                var focusReel = new Random().Next(1, 4);
                var state = new Random().Next(0, 4);
                actions.Add(new FuncIntervalAction(() =>
                {
                    // Expand is swapped for collect or multiplier when the chosen reel's Sizes
                    // entry is already 6.
                    if (state == 1)
                    {
                        if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "Sizes")
                            .Positions[focusReel].GetValueOrDefault() == 6)
                            state = new Random().Next(2, 4);
                    }

                    var containerHeight = _reelEngine.ReelConfig.SymbolSize.Y / _reelEngine.ReelConfig.SymbolSizeByReel[focusReel].Y * _reelEngine.ReelConfig.LineCount;
                    var heightFreeIndex = _respinPrizeReels.ContainsKey(focusReel) ? (int) containerHeight - _respinPrizeReels[focusReel] - 1 : (int) containerHeight - 1;

                    if (heightFreeIndex == -1)
                    {
                        heightFreeIndex = (int) containerHeight == 3 ? new Random().Next(3, 5) : 0;
                    }
                    else
                    {
                        var freeCount = heightFreeIndex;
                        for (var row = 0; row <= heightFreeIndex; row++)
                        {
                            if (response.ViewReels[focusReel][heightFreeIndex] == 11 ||
                                response.ViewReels[focusReel][heightFreeIndex] == 71)
                                freeCount--;
                        }

                        if (freeCount > 0)
                            heightFreeIndex = new Random().Next(0, heightFreeIndex);
                        if (freeCount == -1)
                            heightFreeIndex = 0;
                    }

                    // Unlock needs a reel in FrozenReels. With none, the state becomes 1 or 2;
                    // otherwise a random frozen reel is focused with height 3 and row 1.
                    if (state == 0)
                    {
                        var freeReels = new List<int>();
                        freeReels.AddRange(_reelEngine.FrozenReels);
                        if (freeReels.Count == 0)
                            state = new Random().Next(1, 3);
                        else
                        {
                            if (freeReels.Count > 1)
                            {
                                freeReels.Shuffle();
                                focusReel = freeReels.FirstOrDefault();
                            }
                            else
                            {
                                focusReel = freeReels.FirstOrDefault();
                            }

                            containerHeight = 3f;
                            heightFreeIndex = 1;
                        }
                    }

                    string heightState = "height_" + containerHeight.ToString() +
                                         heightFreeIndex.ToString();

                    _ballFeature.FindById("ball").StateMachine.SendEvent(
                        new ParamEvent<string>("overflow_" + focusReel.ToString()));
                    _ballFeature.FindById("height").StateMachine.SendEvent(
                        new ParamEvent<string>(heightState));
                    var multipliers = _ballFeature.FindAllById<BitmapTextNode>("mult");
                    // The multiplier shown is a random 2 or 3.
                    var multiply = new Random().Next(2, 4);

                    if (multipliers != null && multipliers.Any())
                    {
                        foreach (var multiplier in multipliers)
                            multiplier.Text = multiply.ToString();
                    }

                    switch (state)
                    {
                        case 0:
                            _ballFeature.FindAllById<Node>("type")
                                .ForEach(x => x.StateMachine.SendEvent(new ParamEvent<string>("unlock")));
                            break;
                        case 1:
                            _ballFeature.FindAllById<Node>("type")
                                .ForEach(x => x.StateMachine.SendEvent(new ParamEvent<string>("expand")));
                            break;
                        case 2:
                            _ballFeature.FindAllById<Node>("type")
                                .ForEach(x => x.StateMachine.SendEvent(new ParamEvent<string>("collect")));
                            break;
                        case 3:
                            _ballFeature.FindAllById<Node>("type")
                                .ForEach(x => x.StateMachine.SendEvent(new ParamEvent<string>("multiplier")));
                            break;
                        default:
                            _ballFeature.FindAllById<Node>("type")
                                .ForEach(x => x.StateMachine.SendEvent(new ParamEvent<string>("collect")));
                            break;
                    }
                }, true));
                actions.Add(new EmptyIntervalAction(3000));
                actions.Add(new FuncIntervalAction(() =>
                {
                    _ballFeature.FindById("ball").StateMachine.SendEvent(
                        new ParamEvent<string>("default"));
                }, true));
            }

            return new SequenceAction(actions);
        }

        /// <summary>
        /// Handles the engine's reel-stop event. It marks the reel as not yet dropped, then gives
        /// the first idle activator this reel's DropDownAction, starts it, and clears the slot when
        /// the action is done. If every activator is busy, nothing is started for this reel. The
        /// captured index i stays valid because the loop returns right after the hookup.
        /// </summary>
        private void ReelStopped(int reel)
        {
            Log.Trace($"ReelStopped: {reel}");
            _reelsDropped[reel] = false;
            for (int i = 0; i < _actionActivators.Count; i++)
            {
                if(_actionActivators[i].Action == null)
                {
                    _actionActivators[i].Action = DropDownAction(_gameStateMachine.CurrentResponse, reel);
                    _actionActivators[i].Start();
                    _actionActivators[i].Action.Done += () =>
                    {
                        _actionActivators[i].Action = null;
                    };
                    return;
                }
            }
        }

        /// <summary>
        /// Reels missing from the HoldPositions group's PreviousPositions become the engine's
        /// FrozenReels; for example, PreviousPositions [1,2,3,4] leaves [0,5]. The hider closes and
        /// then reopens on the frozen reel if there is exactly one, or on sides 0 and 5 if there
        /// are none. Every stopped entity on all rows, including the extra lines above and below,
        /// then gets id 73 unless its DrawableIndex is one of the listed ids. Nothing happens
        /// without a HoldPositions group.
        /// </summary>
        private void FreezeReels()
            {
                var previousHoldGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(p =>
                    p.Type == "HoldPositions")?.PreviousPositions;
                if (previousHoldGroup != null)
                {
                    // Candidate reel indices are fixed at 0 to 5 rather than read from ReelConfig.
                    var unholdedGroup = new List<int>() {0, 1, 2, 3, 4, 5};
                    foreach (var holdPosition in previousHoldGroup)
                    {
                        var position = holdPosition.Value;
                        unholdedGroup.Remove(position);
                    }

                    _reelEngine.FrozenReels.Clear();
                    _reelEngine.FrozenReels.AddRange(unholdedGroup);
                    if (unholdedGroup.Count > 1)
                        _reelHider.StateMachine.SendEvent(new ParamEvent<string>("close"));
                    else if (unholdedGroup.Count == 1)
                    {
                        _reelHider.StateMachine.SendEvent(new ParamEvent<string>("close"));
                        _reelHider.StateMachine.SendEvent(
                            new ParamEvent<string>("fast_open_" + unholdedGroup[0]));
                    }
                    else
                    {
                        _reelHider.StateMachine.SendEvent(new ParamEvent<string>("close"));
                        _reelHider.StateMachine.SendEvent(new ParamEvent<string>("fast_open_0"));
                        _reelHider.StateMachine.SendEvent(new ParamEvent<string>("fast_open_5"));
                    }


                    for (int i = 0; i < _reelEngine.ReelConfig.ReelCount; i++)
                    {
                        for (int j = 0 - (int) _reelEngine.InternalConfig.AdditionalUpLines;
                            j < _reelEngine.ReelConfig.LineCount + _reelEngine.InternalConfig.AdditionalBottomLines;
                            j++)
                        {
                            var entity = _reelEngine.GetStopedEntities(i, j, true).FirstOrDefault();
                            if (entity == null)
                                continue;
                            var drawableIndex = entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                            if (drawableIndex == 11 || drawableIndex == 31 || drawableIndex == 51 || drawableIndex == 71 ||
                                drawableIndex == 73 || drawableIndex == 13)
                                continue;
                            Game141HelperComponent.ReplaceEntityId(_reelEngine, _iconResourceProvider, entity, 73);
                        }
                    }
                }
            }

        /// <summary>
        /// Returns the SymbolPrice groups, but only when the response also holds a HoldPositions
        /// group with positions; otherwise it returns an empty sequence. The result is null only
        /// when the response has no group list.
        /// </summary>
        protected IEnumerable<SpecialSymbolGroup> GetSymbols(ISpinResponse response)
        {
            var frozenPositions = response.SpecialSymbolGroups?.FirstOrDefault(p => p.Type == "HoldPositions")?.Positions;
            var symbols = response.SpecialSymbolGroups?.Where(p => p.Type == "SymbolPrice" && frozenPositions != null);
            return symbols;
        }

        /// <summary>
        /// Returns every SymbolPrice group without the HoldPositions requirement, or null when the
        /// response has no group list.
        /// </summary>
        protected IEnumerable<SpecialSymbolGroup> GetRecoverySymbols(ISpinResponse response)
        {
            return response.SpecialSymbolGroups?.Where(p => p.Type == "SymbolPrice");
        }

        /// <summary>
        /// Matches on Type multiplier, unlike the Special groups, which carry multiplier in
        /// SubType.
        /// </summary>
        protected IEnumerable<SpecialSymbolGroup> GetMultiplierSymbols(ISpinResponse response)
        {
            return response.SpecialSymbolGroups?.Where(p => p.Type == "multiplier");
        }

        /// <summary>
        /// Every reel starts marked as dropped, so the Stop condition holds before any reel has
        /// stopped.
        /// </summary>
        private void InitNodes()
        {
            _reelHider = _root.FindById("reelhider");
        
            _actionActivators = new List<ActionActivator>();
            for (int i = 0; i < _reelEngine.ReelConfig.ReelCount; i++)
                _actionActivators.Add(new ActionActivator(_root.Game));
            _reelsDropped = new List<bool>();
            for (int i = 0; i < _reelEngine.ReelConfig.ReelCount; i++)
                _reelsDropped.Add(true);
        }

        /// <summary>
        /// Loading happens inside the action, when it runs. Each time the popup or recovery
        /// sequence reaches this step, a fresh overlay is loaded, initialized, attached to the game
        /// node at draw order 851 and stored in _ballFeature.
        /// </summary>
        private AbstractAction InitializeBall()
        {
            var actions = new List<AbstractAction>()
            {
                new FuncIntervalAction(() =>
                {
                    _ballFeature = _slotContentManagerProvider.LoadNodeFromContentManagerByAspect(_ballFeatureContentManager,
                        "scene.scene");
                    _ballFeature.Initialize();
                    _container.GetService<reelengine.pcl.ISlotGame>().GameNode.AddChild(_ballFeature);
                    _ballFeature.DrawOrder = 851;
                }, true),
            };
            return new ParallelAction(actions);
        }
        /// <summary>
        /// Detaches and deinitializes the overlay when one exists.
        /// </summary>
        public AbstractAction DeinitializeBall()
        {
            var actions = new List<AbstractAction>()
            {
                new FuncIntervalAction(() =>
                {
                    if (_ballFeature != null)
                    {
                        _ballFeature.Parent?.RemoveChild(_ballFeature);
                        _ballFeature.Deinitialize();
                    }
                }, true),
            };
            return new ParallelAction(actions);
        }

        /// <summary>
        /// Performs the final prize collection at stop. It runs only when the response has special
        /// groups and is either a freeRespin with event finished or another free-spin group with
        /// event groupSwitched; anything else gives an empty action. Subclasses may override it.
        /// </summary>
        protected virtual AbstractAction StopEntered()
        {
            AbstractAction action;
            var response = _gameStateMachine.CurrentResponse;
            if (response.SpecialSymbolGroups == null || response.SpecialSymbolGroups.Count == 0)
            {
                action = new EmptyIntervalAction(0);
            }
            else
            {
                if (!(response.IsFreeSpins && (response.FreeSpinsInfo.Name == "freeRespin" ||
                                               response.FreeSpinsInfo.Event == "groupSwitched")) ||
                    (response.FreeSpinsInfo.Event != "finished") && response.FreeSpinsInfo.Name == "freeRespin")
                {
                    action = new EmptyIntervalAction(0);
                }
                else
                {
                    var footerContainer = (_container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider)?.Footer;
                    var animNode = footerContainer.FindById("glowAnimation");
                    var totalWinHolder = footerContainer.FindById("TotalWinHolder");

                    var actions = new List<AbstractAction>();
                    actions.Add(new EmptyIntervalAction(0));

                    var prizeGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups
                        .Where(x => x.Type == "SymbolPrice").ToList();

                    prizeGroup.Sort((x, y) =>
                    {
                        var xPosReel = (int) (x.Positions[0] % _reelEngine.ReelConfig.ReelCount);
                        var xPosLine = (int) (x.Positions[0] / _reelEngine.ReelConfig.ReelCount);

                        var yPosReel = (int) (y.Positions[0] % _reelEngine.ReelConfig.ReelCount);
                        var yPosLine = (int) (y.Positions[0] / _reelEngine.ReelConfig.ReelCount);
                        if (xPosReel > yPosReel)
                        {
                            return 1;
                        }
                        else if (xPosReel < yPosReel)
                        {
                            return -1;
                        }
                        else if (xPosReel == yPosReel)
                        {
                            if (xPosLine > yPosLine)
                            {
                                return 1;
                            }
                            else if (xPosLine < yPosLine)
                            {
                                return -1;
                            }
                            else
                                return 0;
                        }
                        else
                            return 0;
                    });
                    var winWithMultipliers = prizeGroup.Sum(x => x.TotalJackPotWin.GetValueOrDefault());
                    // The starting total is the win minus all prizes, so adding each prize in turn
                    // ends on the full win. For free groupSwitched and freeRespin finished
                    // responses, the free-spin total replaces response.TotalWin.
                    var totalWin = response.TotalWin - winWithMultipliers;
                    if (response.IsFreeSpins && response.FreeSpinsInfo.Name == "free" &&
                        response.FreeSpinsInfo.Event == "groupSwitched")
                    {
                        totalWin = response.FreeSpinsInfo.TotalWin.GetValueOrDefault() - winWithMultipliers;
                    }

                    if (response.IsFreeSpins && response.FreeSpinsInfo.Name == "freeRespin" &&
                        response.FreeSpinsInfo.Event == "finished")
                    {
                        totalWin = response.FreeSpinsInfo.TotalWin.GetValueOrDefault() - winWithMultipliers;
                    }

                    actions.Add(new FuncIntervalAction(() =>
                    {
                        if (totalWin == 0d)
                        {
                            TotalWinController.ResetWinState();
                        }
                        else
                        {
                            TotalWinController.ShowTotalWin(totalWin, 600);
                        }
                    }, true));
                    actions.Add(new EmptyIntervalAction(1000));
                    foreach (var group in prizeGroup)
                    {
                        {
                            var pos = group.Positions.FirstOrDefault();
                            var iconWin = group.TotalJackPotWin.GetValueOrDefault();
                            var reelIndex = (int) (pos % _reelEngine.ReelConfig.ReelCount);
                            var lineIndex = (int) (pos / _reelEngine.ReelConfig.ReelCount);
                            // Prefers the DropDown copy (view id + 4) at the cell and falls back
                            // to the first stopped entity. bottomEntity is that first stopped
                            // entity, so the two can be the same entity.
                            var frozenEntity = _reelEngine.GetEntity(reelIndex, lineIndex,
                                _gameStateMachine.CurrentResponse.ViewReels[reelIndex][lineIndex] + 4, "DropDown");
                            if (frozenEntity == null)
                            {
                                frozenEntity = _reelEngine.GetReelStopedEntities(reelIndex, lineIndex, true)
                                    ?.FirstOrDefault();
                            }

                            var bottomEntity = _reelEngine.GetReelStopedEntities(reelIndex, lineIndex, true)?.FirstOrDefault();
                            var state = "color_1";
                            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null &&
                                _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "SpinType"))
                            {
                                state = "color_" + _gameStateMachine
                                            .CurrentResponse.SpecialSymbolGroups
                                            .FirstOrDefault(g => g.Type == "SpinType")
                                            .CollectCount.GetValueOrDefault();
                            }

                            // Both entities are set back to the plain view id, with the colour
                            // state and the formatted prize text, so the icon shown at collect
                            // time matches the response.
                            actions.Add(new FuncIntervalAction(() =>
                            {
                                Game141HelperComponent.ReplaceEntityId(_reelEngine, _iconResourceProvider, frozenEntity,
                                    _gameStateMachine.CurrentResponse.ViewReels[reelIndex][lineIndex]);
                                Game141HelperComponent.AddIconToEntity(_reelEngine, _iconResourceProvider, frozenEntity);
                                var nodeIcon = frozenEntity
                                    .Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"))
                                    .FindById("color");
                                nodeIcon?.SendEventIfNeeded(state);
                                Game141HelperComponent.SetTextOnEntity(
                                    _reelEngine.EntityEngine.GetComponentIndex("IconNode"),
                                    frozenEntity, group.TotalJackPotWin.GetValueOrDefault().FormatLongCoins1K());
                                if (bottomEntity != null)
                                {
                                    Game141HelperComponent.ReplaceEntityId(_reelEngine, _iconResourceProvider, bottomEntity,
                                        _gameStateMachine.CurrentResponse.ViewReels[reelIndex][lineIndex]);
                                    Game141HelperComponent.AddIconToEntity(_reelEngine, _iconResourceProvider,
                                        bottomEntity);
                                    var nodeIconBottom = bottomEntity
                                        .Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"))
                                        .FindById("color");
                                    nodeIconBottom.SendEventIfNeeded(state);
                                    Game141HelperComponent.SetTextOnEntity(
                                        _reelEngine.EntityEngine.GetComponentIndex("IconNode"),
                                        bottomEntity, group.TotalJackPotWin.GetValueOrDefault().FormatLongCoins1K());
                                }
                            }, true));
                            var toCollectPosition = GetDestinationMovingScenePosition(totalWinHolder);
                            var actionsFlyTicket = CollectFromIconToMachineHolderWithStartOffset(pos.GetValueOrDefault(),
                                toCollectPosition,
                                new Vector2D(_reelEngine.InternalConfig.SymbolSizeByReel[reelIndex].X *
                                             0.5f,
                                    _reelEngine.InternalConfig.SymbolSizeByReel[reelIndex].Y *
                                    0.5f), 0, false);
                            actions.Add(new FuncIntervalAction(() =>
                            {
                                _reelEngine.StartAnimation(frozenEntity, "respin_collect");
                            }, true));
                            actions.Add(actionsFlyTicket.Item1);
                            actions.Add(actionsFlyTicket.Item2);
                            // Adds the prize to the captured running total and plays the footer
                            // glow; the 50 ms gap after each prize spaces out the collects.
                            actions.Add(new FuncIntervalAction(() =>
                            {
                                totalWin += iconWin;
                                var showingTotalWon = totalWin;
                                TotalWinController.AddTotalWin(showingTotalWon, iconWin, 600);
                                animNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                            }, true));
                            actions.Add(new FuncIntervalAction(() =>
                            {
                                _reelEngine.StopAnimation(frozenEntity, "respin_collect");
                            }, true));
                        }
                        actions.Add(new EmptyIntervalAction(50));
                    }

                    action = new SequenceAction(actions);
                }
            }

            return action;
        }

        /// <summary>
        /// Rebuilds prizes on recovery. For every SymbolPrice group, a DropDown entity with id view
        /// + 4 is created at its cell, positioned there and counted in _respinPrizeReels at call
        /// time. Registering and setting icon, text, colour and visibility happen in the returned
        /// actions. All placements run in parallel, then the position updater runs with no size
        /// list. No groups gives an empty action.
        /// </summary>
        private AbstractAction AddEntitiesOnrecovery()
        {
            var response = _gameStateMachine.CurrentResponse;
            var recoverySymbols = GetRecoverySymbols(response)?.ToList();
            var actions = new List<AbstractAction>();
            if (recoverySymbols != null && recoverySymbols.Any())
            {
                foreach (var group in recoverySymbols)
                {
                    var pos = group.Positions.FirstOrDefault();
                    var reelIndex = (int) (pos % _reelEngine.ReelConfig.ReelCount);
                    var lineIndex = (int) (pos / _reelEngine.ReelConfig.ReelCount);

                    var iconId = response.ViewReels[reelIndex][lineIndex];
                    var entity =
                        _reelEngine.CreateEntity(reelIndex, lineIndex, iconId + 4, _iconResourceProvider, "DropDown");
                    var oldPosition = _reelEngine.InternalConfig.ReelsOffset[reelIndex];
                    var endPosition = new Vector2D(
                        _reelEngine.ReelConfig.SymbolSize.X * reelIndex +
                        oldPosition.X,
                        _reelEngine.ReelConfig.SymbolSizeByReel[reelIndex].Y * lineIndex +
                        oldPosition.Y);
                    entity.AddComponent(
                        "Position",
                        endPosition);

                    // Each placement raises the reel's prize count by one, starting at 1 on the
                    // first.
                    if(_respinPrizeReels.ContainsKey(reelIndex))
                        _respinPrizeReels[reelIndex] += 1;
                    else
                        _respinPrizeReels.Add(reelIndex, 1);
                    
                    var state = "color_1";
                    if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null &&
                        _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "SpinType"))
                    {
                        state = "color_" + _gameStateMachine
                                    .CurrentResponse.SpecialSymbolGroups
                                    .FirstOrDefault(g => g.Type == "SpinType")
                                    .CollectCount.GetValueOrDefault();
                    }

                    actions.Add(new SequenceAction(
                        new FuncIntervalAction(() =>
                        {
                            entity.Register();
                            Game141HelperComponent.AddIconToEntity(_reelEngine, _iconResourceProvider, entity);
                            Game141HelperComponent.SetTextOnEntity(
                                _reelEngine.EntityEngine.GetComponentIndex("IconNode"),
                                entity, group.TotalJackPotWin.GetValueOrDefault().FormatLongCoins1K());
                            var nodeIcon = entity
                                .Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"))
                                .FindById("color");
                            nodeIcon?.SendEventIfNeeded(state);
                            entity.AddComponent("Visible", true);
                        }, true)));
                }

                // Shows all restored prizes together, then refreshes the row layout.
                if (actions.Any())
                    return new SequenceAction(new ParallelAction(actions),
                        _container.GetService<MegawaysPositionUpdaterComponent>().UpdateConfig());
            }


            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Runs at most once per scatter exit, since the flag is cleared on entry. With SymbolPrice
        /// groups present, it re-skins every stopped entity on every row with id 73 and sets
        /// _alreadySet. It then creates an id 75 DropDown entity at each prize cell, counting them
        /// per reel.
        /// </summary>
        private AbstractAction AddEntitiesOnScatterExited()
        {
            if (!_isScatterTriggered)
                return new EmptyIntervalAction(0);
            _isScatterTriggered = false;
            var response = _gameStateMachine.CurrentResponse;
            var recoverySymbols = GetRecoverySymbols(response)?.ToList();
            if (recoverySymbols != null && recoverySymbols.Any())
            {
                for (var reel = 0; reel < _reelEngine.ReelConfig.ReelCount; reel++)
                {
                    for (int line = 0 - (int) _reelEngine.InternalConfig.AdditionalUpLines;
                        line < _reelEngine.ReelConfig.LineCount + _reelEngine.InternalConfig.AdditionalBottomLines;
                        line++)
                    {
                        var entity = _reelEngine.GetStopedEntities(reel, line, true).FirstOrDefault();
                        if (entity == null)
                            continue;
                        Game141HelperComponent.ReplaceEntityId(_reelEngine, _iconResourceProvider, entity, 73);
                    }
                }

                // Makes the next parameterless DropDownAction, which the popup chain runs right
                // after this step, return empty once.
                _alreadySet = true;
                var actions = new List<AbstractAction>();
                foreach (var group in recoverySymbols)
                {
                    var pos = group.Positions.FirstOrDefault();
                    var reelIndex = (int) (pos % _reelEngine.ReelConfig.ReelCount);
                    var lineIndex = (int) (pos / _reelEngine.ReelConfig.ReelCount);

                    var entity =
                        _reelEngine.CreateEntity(reelIndex, lineIndex, 75, _iconResourceProvider, "DropDown");
                    var oldPosition = _reelEngine.InternalConfig.ReelsOffset[reelIndex];
                    var endPosition = new Vector2D(
                        _reelEngine.ReelConfig.SymbolSize.X * reelIndex +
                        oldPosition.X,
                        _reelEngine.ReelConfig.SymbolSizeByReel[reelIndex].Y * lineIndex +
                        oldPosition.Y);
                    entity.AddComponent(
                        "Position",
                        endPosition);

                    if(_respinPrizeReels.ContainsKey(reelIndex))
                        _respinPrizeReels[reelIndex] += 1;
                    else
                        _respinPrizeReels.Add(reelIndex, 1);
                    
                    var state = "color_1";
                    if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null &&
                        _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "SpinType"))
                    {
                        state = "color_" + _gameStateMachine
                                    .CurrentResponse.SpecialSymbolGroups
                                    .FirstOrDefault(g => g.Type == "SpinType")
                                    .CollectCount.GetValueOrDefault();
                    }

                    actions.Add(new SequenceAction(
                        new FuncIntervalAction(() =>
                        {
                            entity.Register();
                            Game141HelperComponent.AddIconToEntity(_reelEngine, _iconResourceProvider, entity);
                            Game141HelperComponent.SetTextOnEntity(
                                _reelEngine.EntityEngine.GetComponentIndex("IconNode"),
                                entity, group.TotalJackPotWin.GetValueOrDefault().FormatLongCoins1K());
                            var nodeIcon = entity
                                .Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"))
                                .FindById("color");
                            nodeIcon?.SendEventIfNeeded(state);
                            entity.AddComponent("Visible", true);
                        }, true)));
                }

                // Waits 1000 ms, shows every prize in parallel, then sets each of six reels to 3
                // rows.
                if (actions.Any())
                    return new SequenceAction(new EmptyIntervalAction(1000), new ParallelAction(actions),
                        _container.GetService<MegawaysPositionUpdaterComponent>().UpdateConfig(new List<int>()
                            {3, 3, 3, 3, 3, 3}));
            }


            return new EmptyIntervalAction(0);
        }

        public bool IsIconExist(ISpinResponse currentResponse, int reel)
        {
            var specialSymbols = GetSymbols(currentResponse)?.ToList();
            var response = _gameStateMachine.CurrentResponse;
            if (!(response.IsFreeSpins && response.FreeSpinsInfo.Name == "freeRespin" && response.FreeSpinsInfo.Event != "started") ||
                response.FreeSpinsInfo.Event == "groupSwitched")
            {
                return false;
            }

            if (specialSymbols != null && specialSymbols.Any())
            {
                foreach (var group in specialSymbols)
                {
                    var positionId = group.SymbolId.GetValueOrDefault();

                    var reelIndex = (int) (positionId % _reelEngine.ReelConfig.ReelCount);
                    var lineIndex = (int) (positionId / _reelEngine.ReelConfig.ReelCount);
                    var entity = _reelEngine.GetEntity(reelIndex, lineIndex,
                        _gameStateMachine.CurrentResponse.ViewReels[reelIndex][lineIndex] + 4, "DropDown");
                    if (entity != null)
                        continue;

                    if (reelIndex == reel)
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Places prize entities when the popup opens. It runs only for a freeRespin response whose
        /// event is started or groupSwitched, and skips once when _alreadySet is set. Each
        /// SymbolPrice group without a DropDown copy gets a new id 75 entity. The entity appears at
        /// its own cell and falls to the next free row of a fixed 3-row reel, while the stopped
        /// entity under it is set to id 0.
        /// </summary>
        public AbstractAction DropDownAction()
        {
            var response = _gameStateMachine.CurrentResponse;
            var specialSymbols = GetSymbols(response)?.ToList();

            if (!(response.IsFreeSpins && response.FreeSpinsInfo.Name == "freeRespin") ||
                response.FreeSpinsInfo.Name == "freeRespin" && response.FreeSpinsInfo.Event != "groupSwitched" &&
                response.FreeSpinsInfo.Event != "started")
            {
                return new EmptyIntervalAction(0);
            }

            if (_alreadySet)
            {
                _alreadySet = false;
                return new EmptyIntervalAction(0);
            }

            if (specialSymbols != null && specialSymbols.Any())
            {
                var actions = new List<AbstractAction>();
                specialSymbols.Sort((x, y) =>
                {
                    var xReel = (int) ((x.Positions[0])/_reelEngine.ReelConfig.ReelCount);
                    var yReel = (int) ((y.Positions[0])/_reelEngine.ReelConfig.ReelCount);
                    if (xReel > yReel)
                    {
                        return -1;
                    }
                    else if (xReel < yReel)
                    {
                        return 1;
                    }
                    else
                        return 0;
                });
                foreach (var group in specialSymbols)
                {
                    var pos = group.Positions.FirstOrDefault();
                        var reelIndex = (int) (pos % _reelEngine.ReelConfig.ReelCount);
                        var lineIndex = (int) ((pos / _reelEngine.ReelConfig.ReelCount));

                        var entity = _reelEngine.GetEntity(reelIndex, lineIndex,
                            _gameStateMachine.CurrentResponse.ViewReels[reelIndex][lineIndex] + 4, "DropDown");
                        if (entity != null)
                            continue;

                        var iconId = response.ViewReels[reelIndex][lineIndex];
                        var replaceEntity = _reelEngine.GetEntity(reelIndex, lineIndex, iconId);
                        entity =
                            _reelEngine.CreateEntity(reelIndex, lineIndex, 75, _iconResourceProvider,
                                "DropDown");
                        var oldPosition = _reelEngine.InternalConfig.ReelsOffset[reelIndex];
                        var endPosition = new Vector2D(
                            _reelEngine.ReelConfig.SymbolSize.X * reelIndex +
                            oldPosition.X,
                            _reelEngine.ReelConfig.SymbolSizeByReel[reelIndex].Y * lineIndex +
                            oldPosition.Y);
                        entity.AddComponent(
                            "Position",
                            endPosition);
                        // Uses a fixed capacity of 3 rows, unlike the per-reel DropDownAction,
                        // which derives the capacity from symbol sizes.
                        var containerHeight = 3;
                        var heightFreeIndex = _respinPrizeReels.ContainsKey(reelIndex) ? containerHeight - _respinPrizeReels[reelIndex] - 1 : containerHeight - 1;

                        int duration = 300;
                        if (heightFreeIndex == lineIndex)
                        {
                            duration = 0;
                        }

                        if (_respinPrizeReels.ContainsKey(reelIndex))
                            _respinPrizeReels[reelIndex] += 1;
                        else
                            _respinPrizeReels.Add(reelIndex, 1);
                        
                        var finishPosition = new Vector2D(
                            _reelEngine.ReelConfig.SymbolSize.X * reelIndex +
                            oldPosition.X,
                            _reelEngine.ReelConfig.SymbolSizeByReel[reelIndex].Y * heightFreeIndex +
                            oldPosition.Y);
                        var dropAction = new InterpolateIntervalAction<Vector2D>()
                        {
                            Duration = duration,
                            StartValue = endPosition,
                            EndValue = finishPosition,
                            InterpolateFunction =
                                (f, f1, time) => Vector2D.LinearInterpolation(f, f1, time)
                        };
                        dropAction.ValueChange += (positionMove) =>
                        {
                            entity.Set(
                                _reelEngine.EntityEngine.GetComponentIndex("Position"), positionMove);
                        };
                        dropAction.Done += () =>
                        {
                            entity.Set(
                                _reelEngine.EntityEngine.GetComponentIndex("Position"), finishPosition);
                        };

                        // Registered hidden; the first action step makes it visible together with
                        // its icon, text and colour.
                        entity.Register();
                        entity.AddComponent("Visible", false);
                        var state = "color_1";
                        if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null &&
                            _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "SpinType"))
                        {
                            state = "color_" + _gameStateMachine
                                        .CurrentResponse.SpecialSymbolGroups
                                        .FirstOrDefault(g => g.Type == "SpinType")
                                        .CollectCount.GetValueOrDefault();
                        }

                        actions.Add(new SequenceAction(
                            new FuncIntervalAction(() =>
                            {
                                // Blanks the covered stopped entity (id 0, value description
                                // removed) as the prize appears and plays the drop sound. The fall
                                // runs next, and the target row is then recorded as the entity's
                                // LineIndex.
                                Game141HelperComponent.ReplaceEntityId(_reelEngine, _iconResourceProvider,
                                    replaceEntity, 0);
                                if(replaceEntity.HasComponent<IconValueDescription>(_reelEngine.EntityEngine.GetComponentIndex("IconValueDescription")))
                                    replaceEntity.RemoveComponent("IconValueDescription");
                                Game141HelperComponent.AddIconToEntity(_reelEngine, _iconResourceProvider, entity);
                                var nodeIcon =
                                    entity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"))
                                        .FindById("color");
                                nodeIcon?.SendEventIfNeeded(state);
                                Game141HelperComponent.SetTextOnEntity(
                                    _reelEngine.EntityEngine.GetComponentIndex("IconNode"),
                                    entity, group.TotalJackPotWin.GetValueOrDefault().FormatLongCoins1K());
                                entity.AddComponent("Visible", true);
                                _reelsSoundModel.GetSoundInstance("drop_down")?.Stop();
                                _reelsSoundModel.GetSoundInstance("drop_down")?.Play();
                            }, true),
                            dropAction,
                            new FuncIntervalAction(() =>
                            {
                                entity.Set(
                                    _reelEngine.EntityEngine.GetComponentIndex("LineIndex"), heightFreeIndex);
                            }, true)));
                    }
                // All drops run in parallel, then every reel is set to 3 rows.
                if (actions.Any())
                    return new SequenceAction(new ParallelAction(actions), _container.GetService<MegawaysPositionUpdaterComponent>().UpdateConfig(new List<int>()
                        {3, 3, 3, 3, 3, 3}));
            }


            return new EmptyIntervalAction(0);

        }

        /// <summary>
        /// Per-reel drop that ReelStopped starts, for freeRespin responses after the first. Only
        /// prizes on the stopped reel are handled. Each one without a DropDown copy gets a new
        /// entity with its plain view id; the entity shows, plays its anticipation animation, falls
        /// to the reel's next free row and then takes id + 4. _reelsDropped[reel] is set to true at
        /// once when nothing is to be dropped, and otherwise by each finished drop.
        /// </summary>
        public AbstractAction DropDownAction(ISpinResponse currentResponse, int reel)
        {
            var specialSymbols = GetSymbols(currentResponse)?.ToList();

            var response = _gameStateMachine.CurrentResponse;

            // Skips started and groupSwitched events, as well as any response that is not a
            // freeRespin.
            if (!(response.IsFreeSpins && response.FreeSpinsInfo.Name == "freeRespin" && response.FreeSpinsInfo.Event != "started") || response.FreeSpinsInfo.Name == "freeRespin" && response.FreeSpinsInfo.Event == "groupSwitched")
            {
                _reelsDropped[reel] = true;
                return new EmptyIntervalAction(0);
            }

            if (specialSymbols != null && specialSymbols.Any())
            {
                var actions = new List<AbstractAction>();
                specialSymbols.Sort((x, y) =>
                {
                    var xReel = (int) ((x.Positions[0])/_reelEngine.ReelConfig.ReelCount);
                    var yReel = (int) ((y.Positions[0])/_reelEngine.ReelConfig.ReelCount);
                    if (xReel > yReel)
                    {
                        return -1;
                    }
                    else if (xReel < yReel)
                    {
                        return 1;
                    }
                    else
                        return 0;
                });
                List<Entity> entities = new List<Entity>();
                foreach (var group in specialSymbols)
                {
                    var pos = group.Positions.FirstOrDefault();
                    var reelToCheck = (int) (pos               % _reelEngine.ReelConfig.ReelCount);
                    if (reel == reelToCheck)
                    {
                        var reelIndex = (int) (pos % _reelEngine.ReelConfig.ReelCount);
                        var lineIndex = (int) ((pos / _reelEngine.ReelConfig.ReelCount));

                        var entity = _reelEngine.GetEntity(reelIndex, lineIndex,
                            _gameStateMachine.CurrentResponse.ViewReels[reelIndex][lineIndex] + 4, "DropDown");
                        if (entity != null)
                        {
                            entities.Add(_reelEngine.GetEntity(reelIndex, lineIndex,
                                _gameStateMachine.CurrentResponse.ViewReels[reelIndex][lineIndex] + 4, "DropDown"));
                            continue;
                        }

                        var iconId = currentResponse.ViewReels[reelIndex][lineIndex];
                        var replaceEntity = _reelEngine.GetEntity(reelIndex, lineIndex, iconId);
                        entity =
                            _reelEngine.CreateEntity(reelIndex, lineIndex, iconId, _iconResourceProvider,
                                "DropDown");
                        var oldPosition = _reelEngine.InternalConfig.ReelsOffset[reelIndex];
                        var endPosition = new Vector2D(
                            _reelEngine.ReelConfig.SymbolSize.X * reelIndex +
                            oldPosition.X,
                            _reelEngine.ReelConfig.SymbolSizeByReel[reelIndex].Y * lineIndex +
                            oldPosition.Y);
                        entity.AddComponent(
                            "Position",
                            endPosition);
                        // The free row uses the reel's real capacity in standard symbol heights,
                        // kept as a float; for example, capacity 6 with two prizes gives row 3.
                        float containerHeight = _reelEngine.ReelConfig.SymbolSize.Y / _reelEngine.ReelConfig.SymbolSizeByReel[reelIndex].Y * _reelEngine.ReelConfig.LineCount;
                        var heightFreeIndex = _respinPrizeReels.ContainsKey(reelIndex) ? containerHeight - _respinPrizeReels[reelIndex] - 1 : containerHeight-1;

                        int duration = 300;
                        if (heightFreeIndex == lineIndex)
                        {
                            duration = 0;
                        }
                        // Records where this prize ends up, keyed by its response position, so
                        // collect and multiply can find its group after it has moved.
                        var destinationPosition = _reelEngine.GetPosition(reelIndex, (int) heightFreeIndex);
                        if (_droppedPositions.ContainsKey(pos.GetValueOrDefault()))
                            _droppedPositions[pos.GetValueOrDefault()] = destinationPosition;
                        else
                        {
                            _droppedPositions.Add(pos.GetValueOrDefault(), destinationPosition);
                        }
                        
                        if(_respinPrizeReels.ContainsKey(reelIndex))
                            _respinPrizeReels[reelIndex] += 1;
                        else
                            _respinPrizeReels.Add(reelIndex, 1);
                        
                        var finishPosition = new Vector2D(
                            _reelEngine.ReelConfig.SymbolSize.X * reelIndex +
                            oldPosition.X,
                            _reelEngine.ReelConfig.SymbolSizeByReel[reelIndex].Y * heightFreeIndex +
                            oldPosition.Y);
                        var dropAction = new InterpolateIntervalAction<Vector2D>()
                        {
                            Duration = duration,
                            StartValue = endPosition,
                            EndValue = finishPosition,
                            InterpolateFunction =
                                (f, f1, time) => Vector2D.LinearInterpolation(f, f1, time)
                        };
                        dropAction.ValueChange += (positionMove) =>
                        {
                            entity.Set(
                                _reelEngine.EntityEngine.GetComponentIndex("Position"), positionMove);
                        };
                        dropAction.Done += () =>
                        {
                            entity.Set(
                                _reelEngine.EntityEngine.GetComponentIndex("Position"), finishPosition);
                        };

                        var reelExp = reelIndex;
                        entity.Register();
                        entity.AddComponent("Visible", false);
                        var state = "color_1";
                        if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null &&
                            _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "SpinType"))
                        {
                            state = "color_" + _gameStateMachine
                                        .CurrentResponse.SpecialSymbolGroups
                                        .FirstOrDefault(g => g.Type == "SpinType")
                                        .CollectCount.GetValueOrDefault();
                        }

                        actions.Add(new SequenceAction(
                            new FuncIntervalAction(() =>
                            {
                                Game141HelperComponent.ReplaceEntityId(_reelEngine, _iconResourceProvider,
                                    replaceEntity, 0);
                                if(replaceEntity.HasComponent<IconValueDescription>(_reelEngine.EntityEngine.GetComponentIndex("IconValueDescription")))
                                    replaceEntity.RemoveComponent("IconValueDescription");
                                Game141HelperComponent.AddIconToEntity(_reelEngine, _iconResourceProvider, entity);
                                var nodeIcon =
                                    entity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"))
                                        .FindById("color");
                                nodeIcon?.SendEventIfNeeded(state);
                                Game141HelperComponent.SetTextOnEntity(
                                    _reelEngine.EntityEngine.GetComponentIndex("IconNode"),
                                    entity, group.TotalJackPotWin.GetValueOrDefault().FormatLongCoins1K());
                                entity.AddComponent("Visible", true);
                                _reelsSoundModel.GetSoundInstance("drop_down")?.Stop();
                                _reelsSoundModel.GetSoundInstance("drop_down")?.Play();
                            }, true),
                        new FuncIntervalAction(() =>
                        {
                            _reelEngine.StartAnimation(entity, "anticipation");
                        }, true),
                        new EmptyIntervalAction(_reelEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "anticipation")),
                        new FuncIntervalAction(() =>
                            {
                                _reelEngine.StopAnimation(entity, "anticipation");
                            }, true),
                            dropAction,
                            new FuncIntervalAction(() =>
                            {
                                // After landing, the entity takes its row as LineIndex and
                                // switches to id + 4, the id the DropDown lookups in this class
                                // search for. It then marks its reel as dropped.
                                entity.Set(
                                    _reelEngine.EntityEngine.GetComponentIndex("LineIndex"), (int) heightFreeIndex);
                                Game141HelperComponent.ReplaceEntityId(_reelEngine, _iconResourceProvider, entity, iconId + 4);
                                var nodeIcon =
                                    entity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"))
                                        .FindById("color");
                                nodeIcon?.SendEventIfNeeded(state);
                                Game141HelperComponent.SetTextOnEntity(
                                    _reelEngine.EntityEngine.GetComponentIndex("IconNode"),
                                    entity, group.TotalJackPotWin.GetValueOrDefault().FormatLongCoins1K());
                                Game141HelperComponent.AddIconToEntity(_reelEngine, _iconResourceProvider, entity);
                                _reelsDropped[reelExp] = true;
                            }, true)));
                    }
                }

                // Drops on this reel run in parallel. With none queued, the reel is marked dropped
                // at once so the Stop condition can pass.
                if (actions.Any())
                    return new ParallelAction(actions);
                else
                {
                    _reelsDropped[reel] = true;
                    return new EmptyIntervalAction(0);
                }
            }

            _reelsDropped[reel] = true;
            return new EmptyIntervalAction(0);
        }
    }
}
