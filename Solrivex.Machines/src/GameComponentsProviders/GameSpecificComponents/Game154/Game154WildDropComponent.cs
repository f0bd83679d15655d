/*
 * Runs a wild drop feature on top of the spin state machine: on WaitAccelerationComplete it spawns
 * extra "WildDrop" icon entities over positions from the response's "WildDrops" group. These drops
 * play in one to three randomly sized rounds. On ShortWinLines it animates the "CollectCredit"
 * positions, adds their jackpot win to the total win and resets matching personal jackpot
 * counters. On BeginFreeSpins it flies the "CollectFs" prize from each position to a holder node.
 * The fields _fcCounter and _prevFcCounter are shared between the drop sequence and the per-reel
 * ReelDirectionChanged handler, and they decide which jackpotAnim_N node plays. Stop and
 * Accelerate hide and then show the reel symbols under the drops, and leaving Accelerate removes
 * the drop entities.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.DynamicWinComponent;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
using Solrivex.Machines.Slots.ReelsEngine;
using Solrivex.Machines.Slots.ReelsEngine.Actions;
using Solrivex.Machines.Slots.ReelsEngine.Actions.CollectActions;
using Solrivex.Machines.Slots.ReelsEngine.Actions.NodeActions;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Scene;
using Pulse.Utils;
using reelengine.pcl;
using reelengine.pcl.EntitySystems;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game154
{
    public class Game154WildDropComponent : GameComponentProvider
    {
        /// <summary>
        /// Each hook wraps the state's existing EnterAction in a SequenceAction, so the original
        /// behaviour runs first and the feature action follows. The node lookups below come after
        /// the handlers are attached, which works because the handlers only run once the states are
        /// entered.
        /// </summary>
        public Game154WildDropComponent(ServiceContainer container, int replaceIconTo = 8)
            : base(container)
        {
            _container = container;
            // The cast uses as, so an engine that is not a MultiSceneReelsEngine leaves
            // _reelEngine null.
            _reelEngine =
                (container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngine)
                ;
            _iconResourceProvider =
                container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _balanceUpdater = container.GetService<IBalanceUpdater>();

            _flyActionHelper = new FlyActionHelper(container);
            _jackpotCounterProvider = Container.GetService<PersonalJackpotCounterProvider>();

            _featureWinHolder = container.GetService<IFeatureWinHolder>();
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;

            // StartWildDropFeature is handed over as a factory rather than called here, so it
            // builds its actions from the response of the spin that is under way.
            _gameStateMachine.WaitAccelerationComplete.EnterAction =
                new SequenceAction(_gameStateMachine.WaitAccelerationComplete.EnterAction,
                                   new LazyAction(StartWildDropFeature));

            _gameStateMachine.ShortWinLines.EnterAction =
                new SequenceAction(_gameStateMachine.ShortWinLines.EnterAction,
                    new LazyAction(CollectCreditPrizes));

            _gameStateMachine.BeginFreeSpins.EnterAction =
                new SequenceAction(_gameStateMachine.BeginFreeSpins.EnterAction,
                    new LazyAction(CollectFsPrizes));

            // Clears every entity created by StartWildDropFeature, which tags each one with the
            // "WildDrop" filter.
            _gameStateMachine.Accelerate.Exited += () =>
            {
                _reelEngine.RemoveEntitiesByFilter("WildDrop");
            };

            // Hides the ordinary stopped entities at each wild drop position so that only the drop
            // icon is seen there. Entities that carry the WildDrop component are skipped.
            // Accelerate's Entering handler makes these entities visible again.
            _gameStateMachine.Stop.Entering += () =>
            {
                if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null ||
                    !_gameStateMachine.CurrentResponse.SpecialSymbolGroups
                                      .Any(g => g.Type == "WildDrops"))
                    return;

                var specialGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups
                                                    .FirstOrDefault
                                                        (g => g.Type == "WildDrops");

                foreach (var pos in specialGroup.Positions)
                {
                    var posValue = pos.Value;
                    var stoppedEntities =
                        _reelEngine.GetReelStopedEntities(posValue,false);

                    foreach (var entity in stoppedEntities)
                    {
                        if (!entity.HasComponent<bool>(_reelEngine.EntityEngine.GetComponentIndex("WildDrop")))
                        {
                            entity.AddComponent("Visible", false);
                        }
                    }
                }
            };

            // Resets the per-spin stop flag and counters, then hides all five jackpot animations
            // and the shadow before any reel reports.
            _gameStateMachine.Accelerate.Entering += () =>
            {
                _isStopClicked = false;
                _prevFcCounter = 0;
                _fcCounter = 0;
                for (int i = 0; i < 5; i++)
                {
                    Node _jpAnimLow = _gameNode.FindById($"jackpotAnim_{i}");
                    _jpAnimLow.StateMachine.SwitchToState("hide");
                }
                _jackpotAnimShadow.StateMachine.SwitchToState("hide");

                if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null ||
                       !_gameStateMachine.CurrentResponse.SpecialSymbolGroups
                                         .Any(g => g.Type == "WildDrops"))
                    return;

                var specialGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups
                                                    .FirstOrDefault
                                                        (g => g.Type == "WildDrops");


                // Undoes the Visible=false that Stop set, again leaving WildDrop entities
                // untouched.
                foreach (var pos in specialGroup.Positions)
                {
                    var posValue = pos.Value;
                    var stoppedEntities =
                        _reelEngine.GetReelStopedEntities(posValue, false);

                    foreach (var entity in stoppedEntities)
                    {
                        if (!entity.HasComponent<bool>(_reelEngine.EntityEngine.GetComponentIndex("WildDrop")))
                        {
                            entity.AddComponent("Visible", true);
                        }
                    }
                }

            };


            // The ReelDirectionChanged handler reads this flag to cut short its stepwise jackpot
            // animation and to recompute the jackpot level from all reels at once.
            _gameStateMachine.ImmediatelyStop.Entered += () =>
            {
                _isStopClicked = true;
            };

            // Fires once per reel. It adds the number of icons 11 or 12 in that reel's ViewReels
            // column to _fcCounter, which StartWildDropFeature has already filled with the drops
            // of value 12. Because the handler is async, _isStopClicked can change while it is
            // awaiting.
            _reelEngine.ReelDirectionChanged += async reel =>
            {
                _prevFcCounter = _fcCounter;

                if (_gameStateMachine.CurrentResponse.ViewReels != null
                    && _gameStateMachine.CurrentResponse.ViewReels[reel].Any(icon => icon == 11 || icon == 12))
                {
                    _fcCounter += _gameStateMachine.CurrentResponse.ViewReels[reel]
                        .Count(icon => icon == 11 || icon == 12);
                }
                
                // The count maps to a jackpot level: 5–8 give levels 0–3 and 9 or more give level
                // 4. For example, going from a count of 6 to 8 gives prevId 1 and id 3. Levels 0–2
                // are hidden, levels 1 and 2 step through "anim_short" 100 ms apart, and level 3
                // then plays "anim".
                if (_fcCounter > 4)
                {
                    //prev jp index
                    int prevId = _prevFcCounter < 9 ? _prevFcCounter - 5 : 4;
                    // A previous count below 5 gives a negative level, which is clamped to 0 so
                    // that stepping starts from the first jackpot.
                    prevId = prevId >= 0 ? prevId : 0;

                    int id = _fcCounter < 9 ? _fcCounter - 5 : 4;
                    for (int i = 0; i < id; i++)
                    {
                        Node _jpAnimLow = _gameNode.FindById($"jackpotAnim_{i}");
                        _jpAnimLow.StateMachine.SwitchToState("hide");
                    }

                    // Stepping happens only when the level jumps by more than one or when the
                    // count first reaches 5. For example, going from 4 to 6 gives prevId 0 and id
                    // 1, so level 0 flashes before level 1 plays.
                    if (id - prevId > 1 || _prevFcCounter < 5)
                    {
                        for (int i = prevId; i < id; i++)
                        {
                            // Once stop has been clicked, the remaining steps are dropped so the
                            // level shown can jump straight to its final value.
                            if (_isStopClicked == true)
                                break;
                            Node _jpAnimLow = _gameNode.FindById($"jackpotAnim_{i}");
                            _jpAnimLow.StateMachine.SwitchToState("anim_short");
                            _jackpotAnimShadow.StateMachine.SwitchToState("show");
                            await Task.Delay(100);
                        }
                    }

                    // After a stop click, the handler for reel index 4 discards the running
                    // counter. It rebuilds the total from the drops of value 12 plus the icons 11
                    // or 12 on reels 0 through 4, and plays the level for that total.
                    if (_isStopClicked && reel == 4)
                    {
                        var totalCounter = 0;
                        int i;
                        var group = _gameStateMachine.CurrentResponse.SpecialSymbolGroups == null ||
                            !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any
                            (g => g.Type == "WildDrops") ? null
                            : _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault
                            (g => g.Type == "WildDrops");

                        if (group != null)
                        {
                            if (group.Positions2d.Any(g => g[0] == 12))
                                totalCounter += group.Positions2d.Count(g => g[0] == 12);
                        }

                        for (i = 0; i <= reel; i++)
                        {
                            if (_gameStateMachine.CurrentResponse.ViewReels != null
                                && _gameStateMachine.CurrentResponse.ViewReels[i].Any(icon => icon == 11 || icon == 12))
                                totalCounter += _gameStateMachine.CurrentResponse.ViewReels[i]
                                    .Count(icon => icon == 11 || icon == 12);

                            // The level is reassigned on every pass, so only the value after the
                            // last reel is used.
                            id = totalCounter < 9 ? totalCounter - 5 : 4;

                        }

                        Node _jpAnim = _gameNode.FindById($"jackpotAnim_{id}");
                        _jpAnim.StateMachine.SwitchToState("anim");
                        _jackpotAnimShadow.StateMachine.SwitchToState("show");

                    } else
                    {
                        // Without a stop click, this plays the level reached after the current
                        // reel.
                        if (!_isStopClicked)
                        {
                            Node _jpAnim = _gameNode.FindById($"jackpotAnim_{id}");
                            _jpAnim.StateMachine.SwitchToState("anim");
                            _jackpotAnimShadow.StateMachine.SwitchToState("show");
                        }
                    }
                }
                

                for (int line = 0; line < 4; line++)
                {
                    var entities = _reelEngine.GetReelStopedEntities(reel, line,false);
                    foreach (var entity in entities)
                    {
                        entity.RemoveComponent("TopLayerIcon");
                    }
                }
            };


            _gameNode = container.GetService<ISlotGame>().GameNode;
            _wild_drop = _gameNode.FindById("wild_drop");
            _jackpotAnimShadow = _gameNode.FindById("jackpotAnimShadow");

            // The delay between drop rounds is read from the text of the "zeus_delay" node.
            // int.Parse throws unless that text is an integer.
            _roundDelay = int.Parse(_gameNode.FindById<BitmapTextNode>("zeus_delay").Text);

            CreateSystems();
        }

        /// <summary>
        /// The controller is resolved on first use rather than in the constructor.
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

        /// <summary>
        /// Builds an UpdateEntityCacheSystem over the reel engine's entity engine and cache holder,
        /// limited to the WildDrop component index, with AddAsEquitable for both modes and
        /// UpdateOrder 502, and then registers it.
        /// </summary>
        public void CreateSystems()
        {
            _updateEntityCacheSystem = new UpdateEntityCacheSystem(_reelEngine.EntityEngine,
                                                                       _reelEngine.EntityCacheHolder,
                                                                       new[] { _reelEngine.EntityEngine.GetComponentIndex("WildDrop") },
                                                                       UpdateEntityCacheMode.AddAsEquitable,
                                                                       UpdateEntityCacheMode.AddAsEquitable)
            { UpdateOrder = 502 };
            _updateEntityCacheSystem.Register();
        }


        /// <summary>
        /// Builds the whole drop sequence up front. It starts with the "zeus" state on the
        /// wild_drop node, then for each round: "start_rain", a wait for "rain_on_rily", the
        /// round's show animations in parallel, the jackpot updates, a wait for "rain_after_show",
        /// "default_rain" and the round delay. It returns an empty action when the response has no
        /// "WildDrops" group.
        /// </summary>
        private AbstractAction StartWildDropFeature()
        {
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null ||
                !_gameStateMachine.CurrentResponse.SpecialSymbolGroups
                .Any(g => g.Type == "WildDrops"))
                return new EmptyIntervalAction(0);
            _fcCounter = 0;
            // On base spins and on the spin that starts free spins the total win view is hidden.
            // On respins and ongoing free spins only the win state is reset.
            if (!_gameStateMachine.CurrentResponse.IsRespin &&
                (!_gameStateMachine.CurrentResponse.IsFreeSpins
                 || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started")
                )
            {
                TotalWinController.HideView();
            }
            else
            {
                TotalWinController.ResetWinState();
            }

            List<AbstractAction> totalAction;
            // During ongoing free spins, the CollectCredit jackpot win is taken out of
            // FreeSpinsInfo.TotalWin before the drops play. CollectCreditPrizes adds the same
            // amount back when ShortWinLines is entered, so the total only rises once the credits
            // are collected.
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null &&
                _gameStateMachine.CurrentResponse.SpecialSymbolGroups
                .Any(g => g.Type == "CollectCredit"))
            {
                var specialGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups
                .FirstOrDefault
                    (g => g.Type == "CollectCredit");
                if (_gameStateMachine.CurrentResponse.IsFreeSpins
                    && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
                {
                    var info = _gameStateMachine.CurrentResponse.FreeSpinsInfo;
                    info.TotalWin -= specialGroup.TotalJackPotWin.Value;

                }
            }

            totalAction = new List<AbstractAction>();
            var wildDropsSpecialGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups
                                              .FirstOrDefault
                                                  (g => g.Type == "WildDrops");

            totalAction.Add(new ChangeStateAndWaitDurationAction(_wild_drop, "zeus", null));

            IList<int?> positions = wildDropsSpecialGroup.Positions;
            // The number of positions sets the number of rounds: more than 8 gives 3 rounds, 6 to
            // 8 gives 2, and 5 or fewer gives 1. For example, 7 positions make two rounds.
            int groupDelay = positions.Count > 8 ? 3 : positions.Count > 5 ? 2 : 1;
            List<int> groupsList = new List<int>();
            if (groupDelay == 2)
            {
                // Random.Next excludes its upper bound. With 6 positions, Next(2, 4) returns 2 or
                // 3, so the rounds hold 2+4 or 3+3 drops and each round has at least two.
                var firstGroup = _rnd.Next(2, positions.Count - 2);
                groupsList.Add(firstGroup);
                groupsList.Add(positions.Count - groupsList[0]);
            }
            else if (groupDelay == 3)
            {
                // With 9 positions, the first round gets Next(2, 5), which is 2 to 4. The second
                // round draws below 9−2−first, and the third takes the rest. For example, 4 leaves
                // end 3, so the second round is 2 and the third is 3.
                var firstGroup = _rnd.Next(2, positions.Count - 4);
                groupsList.Add(firstGroup);
                var end = positions.Count - 2 - groupsList[0];
                var secondGroup = _rnd.Next(2, end);
                groupsList.Add(secondGroup);
                groupsList.Add(positions.Count - groupsList[0] - groupsList[1]);
            }
            else
            {
                groupsList.Add(positions.Count);
            }

            List<AbstractAction> actionsDelays = new List<AbstractAction>();
            for (int k = 0; k < groupsList.Count; k++)
            {
                List<AbstractAction> actions = new List<AbstractAction>();

                actionsDelays.Add(new FuncIntervalAction(() => { _wild_drop.StateMachine.SwitchToState("start_rain"); }));
                actionsDelays.Add(new EmptyIntervalAction(_wild_drop.StateMachine.GetStateDuration("rain_on_rily")));

                // Snapshots the counter so that this round's jackpot step can be compared with the
                // level before it.
                _prevFcCounter = _fcCounter;

                for (int i = 0; i < groupsList[k]; i++)
                {
                    // The shift is the total size of earlier rounds, which turns i into an index
                    // into the flat positions list. For example, with rounds [3, 4], item 0 of
                    // round 1 reads index 3.
                    var shift = 0;
                    for (int j = 0; j < k; j++)
                    {
                        shift += groupsList[j];
                    }

                    List<AbstractAction> wildActions = new List<AbstractAction>();
                    int iconPosition = positions[i + shift].Value;

                    int reelIndex = _reelEngine.GetReelByPosition(iconPosition);
                    int lineIndex = _reelEngine.GetLineByPosition(iconPosition);

                    // Drop values 1 and 12 are remapped to icon ids 30 and 31, and any other value
                    // is used as the icon id unchanged.
                    int bufColor = wildDropsSpecialGroup.Positions2d[i + shift][0].Value == 1
                        ? 30
                        : wildDropsSpecialGroup.Positions2d[i + shift][0].Value == 12
                            ? 31
                            : wildDropsSpecialGroup.Positions2d[i + shift][0].Value;

                    Entity newEntity = _reelEngine.CreateEntity(reelIndex, lineIndex, bufColor, _iconResourceProvider,
                        "WildDrop");
                    // The screen position is symbol size times reel or line index plus that reel's
                    // offset. For example, reel 2 with a symbol width of 200 and an X offset of 10
                    // lands at X 410.
                    var bufOffset = _reelEngine.InternalConfig.ReelsOffset[reelIndex];
                    newEntity.AddComponent<Vector2D>("Position",
                        new Vector2D(
                            _reelEngine.ReelConfig.SymbolSizeByReel[reelIndex].X * reelIndex + bufOffset.X,
                            _reelEngine.ReelConfig.SymbolSizeByReel[reelIndex].Y * lineIndex + bufOffset.Y
                            ));

                    // The drop is registered hidden and on the top layer. Its show action turns it
                    // visible, and ReelDirectionChanged removes TopLayerIcon.
                    newEntity.AddComponent("Visible", false);
                    newEntity.AddComponent("NeedUpdate", true);
                    newEntity.AddComponent("TopLayerIcon", true);
                    // Attaches the win for this position from PositionsWin as the icon's displayed
                    // value, drawn through "icon_txt".
                    newEntity.AddComponent<MultiSceneIconValueDescription>("IconValue",
                        new MultiSceneIconValueDescription("icon_txt", wildDropsSpecialGroup.PositionsWin[i + shift].Value,
                        iconPosition));
                    
                    newEntity.Register();
                    // The shared "show" sound instance is stopped before it plays, so every drop
                    // restarts it instead of overlapping.
                    wildActions.Add(new FuncIntervalAction(() =>
                    {
                        _reelsSoundModel.GetSoundInstance("show").Stop();
                        _reelsSoundModel.GetSoundInstance("show").Play();
                        _reelEngine.StartAnimation(newEntity, "show");
                        newEntity.AddComponent<bool>("NeedUpdate", true);
                        newEntity.AddComponent("Visible", true);
                    }));

                    wildActions.Add(new EmptyIntervalAction(_reelEngine.IconAnimationHelper.GetEntityAnimDuration(newEntity, "show")));
                    wildActions.Add(new FuncIntervalAction(() =>
                    {
                        _reelsSoundModel.GetSoundInstance("show").Stop();
                        _reelEngine.StopAnimation(newEntity, "show");
                    }));

                    // The counter grows while the action list is built, not while it plays. Each
                    // round's jackpot levels are therefore fixed before the sequence starts
                    // running.
                    if (wildDropsSpecialGroup.Positions2d[i + shift][0] == 12)
                    {
                        _fcCounter++;
                    }

                    actions.Add(new SequenceAction(wildActions));
                }

                actionsDelays.Add(new ParallelAction(actions));

                // This uses the same count-to-level mapping as the reel handler. When the count is
                // below 5, id is negative and the hide loop below does not run.
                int id = _fcCounter < 9 ? _fcCounter - 5 : 4;
                //prev jp index
                int prevId = _prevFcCounter < 9 ? _prevFcCounter - 5 : 4;
                prevId = prevId >= 0 ? prevId : 0;

                for (int i = 0; i < id; i++)
                {
                    // The loop variable is copied, because a for-loop variable is shared across
                    // iterations and every closure would otherwise see its final value.
                    int bufId = i;
                    actionsDelays.Add(new FuncIntervalAction(() =>
                    {
                        Node _jpAnimLow = _gameNode.FindById($"jackpotAnim_{bufId}");
                        _jpAnimLow.StateMachine.SwitchToState("hide");

                    }));
                }

                // Each queued step waits 100 ms, which mirrors the Task.Delay in the reel handler.
                if (_fcCounter > 4)
                {
                    if (id - prevId > 1 || _prevFcCounter < 5)
                    {
                        for (int i = prevId; i < id; i++)
                        {
                            int pId = i;
                            actionsDelays.Add(new FuncIntervalAction(() =>
                            {
                                Node _jpAnimLow = _gameNode.FindById($"jackpotAnim_{pId}");
                                _jpAnimLow.StateMachine.SwitchToState("anim_short");
                                _jackpotAnimShadow.StateMachine.SwitchToState("show");

                            }));
                            actionsDelays.Add(new EmptyIntervalAction(100));
                        }
                    }

                    actionsDelays.Add(new FuncIntervalAction(() =>
                    {
                        Node _jpAnim = _gameNode.FindById($"jackpotAnim_{id}");
                        _jpAnim.StateMachine.SwitchToState("anim");
                        _jackpotAnimShadow.StateMachine.SwitchToState("show");

                    }));
                }

                actionsDelays.Add(new EmptyIntervalAction(_wild_drop.StateMachine.GetStateDuration("rain_after_show")));
                actionsDelays.Add(new FuncIntervalAction(() =>
                {
                    _wild_drop.StateMachine.SwitchToState("default_rain");
                }));

                // Every round waits the full _roundDelay except the third (k == 2), which waits
                // half. A one- or two-round drop therefore always uses the full delay.
                if (k != 2)
                {
                    actionsDelays.Add(new EmptyIntervalAction(_roundDelay));
                }
                else
                {
                    actionsDelays.Add(new EmptyIntervalAction(_roundDelay/2));
                }
            }
            
            totalAction.Add(new SequenceAction(actionsDelays));

            return new SequenceAction(totalAction);
        }

        /// <summary>
        /// For each "CollectCredit" position, all running in parallel, this plays "collect" and
        /// flies the icon value to the HUD, then resets the personal jackpot mapped from the drop
        /// value. After that it updates the total win, waits 800 ms and resumes the balance. It
        /// returns an empty action when there is no CollectCredit group.
        /// </summary>
        private AbstractAction CollectCreditPrizes()
        {
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null ||
                !_gameStateMachine.CurrentResponse.SpecialSymbolGroups
                .Any(g => g.Type == "CollectCredit"))
                return new EmptyIntervalAction(0);

            var totalAction = new List<AbstractAction>();
            var specialGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups
                                                .FirstOrDefault
                                                    (g => g.Type == "CollectCredit");
            var wildDropsSpecialGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups
                .FirstOrDefault
                    (g => g.Type == "WildDrops");

            IList<int?> crPositions = specialGroup.Positions;
            double totalWin = specialGroup.TotalJackPotWin.Value;

            var actions = new List<AbstractAction>();
            foreach (var position in crPositions)
            {
                var animActions = new List<AbstractAction>();
                var posValue = position.Value;

                // Each collect position is looked up in the WildDrops group to read its drop
                // value. This relies on every CollectCredit position also being listed there.
                int index = wildDropsSpecialGroup.Positions.IndexOf(posValue);
                var value = wildDropsSpecialGroup.Positions2d[index][0].Value;
                // Only drop values 20–24 map to a jackpot counter. Any other value yields -1, and
                // no reset happens.
                int jpIndex = _jpMap.Keys.Contains(value) ? _jpMap[value] : -1;

                Entity joker =
                    _reelEngine.GetReelStopedEntities(posValue)
                               .FirstOrDefault();


                animActions.Add(new FuncIntervalAction(() =>
                {
                    _reelsSoundModel.GetSoundInstance("collect").Stop();
                    _reelsSoundModel.GetSoundInstance("collect").Play();
                    _reelEngine.StartAnimation(joker, "collect");
                }));


                // The wait that follows is the collect animation length minus the same 350 passed
                // here, so the step lasts as long as the animation.
                animActions.Add(new CollectIconValueToHudAction(_container, posValue, "feature.scene", "anim", null, null, 350));

                animActions.Add(new EmptyIntervalAction(_reelEngine.IconAnimationHelper.GetEntityAnimDuration(joker, "collect") - 350));
                animActions.Add(new FuncIntervalAction(() =>
                {
                    _reelsSoundModel.GetSoundInstance("collect").Stop();
                    _reelEngine.StopAnimation(joker, "collect");
                    if (jpIndex >= 0)
                    {
                        _jackpotCounterProvider.ResetJackpotValue(jpIndex);
                    }
                }));


                actions.Add(new SequenceAction(animActions));
            }
            totalAction.Add(new ParallelAction(actions));

            // This restores at build time the amount that StartWildDropFeature subtracted, so
            // FreeSpinsInfo.TotalWin is whole again before the win animation reads it.
            if (_gameStateMachine.CurrentResponse.IsFreeSpins
                     && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
            {
                var info = _gameStateMachine.CurrentResponse.FreeSpinsInfo;
                info.TotalWin += specialGroup.TotalJackPotWin.Value;
            }

            // During ongoing free spins, the free-spins total and the spin's TotalWin are passed
            // to AddTotalWin. Otherwise the spin's TotalWin and the group's jackpot win are
            // passed, each with 600.
            totalAction.Add(new FuncIntervalAction(() =>
            {
                if (_gameStateMachine.CurrentResponse.IsFreeSpins
                     && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
                {
                    TotalWinController.AddTotalWin(_gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin.Value,
                        _gameStateMachine.CurrentResponse.TotalWin, 600);
                }
                else
                {
                    TotalWinController.AddTotalWin(_gameStateMachine.CurrentResponse.TotalWin, totalWin, 600);
                }

            }));

            totalAction.Add(new EmptyIntervalAction(800));

            // Runs after the 800 ms pause: it clears the held feature win and resumes balance
            // updates.
            totalAction.Add(new FuncIntervalAction(() =>
            {
                _featureWinHolder.ResetSavedWin();
                _balanceUpdater.ResumeUpdate(true);
            }));

            return new SequenceAction(totalAction);
        }

        /// <summary>
        /// For each "CollectFs" position, all in parallel, this plays the entity's "anim" with the
        /// "fc" sound and then flies the value to the "fs_collectHolder" node. Every position flies
        /// the group's full TotalJackPotWin rather than a share of it.
        /// </summary>
        private AbstractAction CollectFsPrizes()
        {
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null ||
                !_gameStateMachine.CurrentResponse.SpecialSymbolGroups
                .Any(g => g.Type == "CollectFs"))
                return new EmptyIntervalAction(0);

            var totalAction = new List<AbstractAction>();
            var specialGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups
                                                .FirstOrDefault
                                                    (g => g.Type == "CollectFs");

            IList<int?> fsPositions = specialGroup.Positions;
            double totalWin = specialGroup.TotalJackPotWin.Value;

            var actions = new List<AbstractAction>();
            foreach (var position in fsPositions)
            {
                var animActions = new List<AbstractAction>();
                var posValue = position.Value;

                Entity joker =
                    _reelEngine.GetReelStopedEntities(posValue)
                               .FirstOrDefault();


                animActions.Add(new FuncIntervalAction(() =>
                {
                    _reelsSoundModel.GetSoundInstance("fc").Stop();
                    _reelsSoundModel.GetSoundInstance("fc").Play();
                    _reelEngine.StartAnimation(joker, "anim");
                }));

                animActions.Add(new EmptyIntervalAction(_reelEngine.IconAnimationHelper.GetEntityAnimDuration(joker, "anim")));

                animActions.Add(new FuncIntervalAction(() =>
                {
                    _reelsSoundModel.GetSoundInstance("fc").Stop();
                    _reelEngine.StopAnimation(joker, "anim");
                }));

                Node featureCollectHolder = _gameNode.FindById("fs_collectHolder");
                // The helper returns two actions, and both are queued in order inside the
                // "collect" sound window.
                var collectActions = _flyActionHelper.CollectFromIconToMachineHolder(posValue, featureCollectHolder.TransformModel.Position
                    , specialGroup.TotalJackPotWin.Value, featureFlyState: "anim");
                
                animActions.Add(new FuncIntervalAction(() =>
                {
                    _reelsSoundModel.GetSoundInstance("collect").Stop();
                    _reelsSoundModel.GetSoundInstance("collect").Play();

                }));
                animActions.Add(collectActions.Item1);
                animActions.Add(collectActions.Item2);

                animActions.Add(new FuncIntervalAction(() => { _reelsSoundModel.GetSoundInstance("collect").Stop(); }));

                actions.Add(new SequenceAction(animActions));
            }
            totalAction.Add(new ParallelAction(actions));

            return new SequenceAction(totalAction);
        }

        private readonly ServiceContainer _container;
        private readonly MultiSceneReelsEngine _reelEngine;
        private UpdateEntityCacheSystem _updateEntityCacheSystem;

        private readonly IMultiSceneIconResourceProvider _iconResourceProvider;

        private GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly IBalanceUpdater _balanceUpdater;

        protected ITotalWinController _totalWinController;

        private Node _gameNode;

        private Node _wild_drop;
        private Node _jackpotAnimShadow;

        private FlyActionHelper _flyActionHelper;

        private Random _rnd = new Random();

        private PersonalJackpotCounterProvider _jackpotCounterProvider;
        private IFeatureWinHolder _featureWinHolder;

        protected readonly IReelSoundModel _reelsSoundModel;
        /// <summary>
        /// _prevFcCounter and _fcCounter are written both by the drop builder and by the async reel
        /// handler. Accelerate's Entering handler resets them every spin.
        /// </summary>
        private int _prevFcCounter = 0;
        private int _fcCounter = 0;
        private int _roundDelay = 0;
        private bool _isStopClicked = false;

        /// <summary>
        /// Maps drop values to the index of the personal jackpot counter that CollectCreditPrizes
        /// resets after collecting.
        /// </summary>
        private Dictionary<int, int> _jpMap = new Dictionary<int, int>()
        {
            { 20, 0 },
            { 21, 1 },
            { 22, 2 },
            { 23, 3 },
            { 24, 4 }
        };
    }
}
