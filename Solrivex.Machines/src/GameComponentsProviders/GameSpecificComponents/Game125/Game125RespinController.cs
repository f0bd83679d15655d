/*
 * Adds the game's bonus and respin presentation to the shared spin state machine and adjusts the
 * win totals carried in each spin response. The constructor wraps the enter actions of several
 * states with LazyAction steps built by the methods below, placing some before and some after each
 * state's existing action. It also hooks handlers to WaitRequest exit, Init entry and
 * BeginFreeSpinsPopup exit. Each method reads the current and previous response, including its
 * free-spins group name and event and its special symbol groups, and returns a sequence of timed
 * actions that drive scene-node state machines and reel entities. Scene nodes are looked up from
 * the game root on first use and cached in fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.EntitySystems;
using reelengine.pcl.src.Actions;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.ReelsEngine;
using Solrivex.Common.Util;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game125
{
    /// <summary>
    /// Every step is protected virtual, so a subclass can replace any one of them while keeping the
    /// state-machine wiring set up in the constructor.
    /// </summary>
    public class Game125RespinController : ResponseDependentGameComponentProvider
    {
        protected readonly ServiceContainer _container;
        protected readonly ReelEngine.GameStateMachine.GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly MultiSceneReelsEngine _reelEngine;
        /// <summary>
        /// Cache fields for the lazy node properties below. Each stays null until its property is
        /// first read, and the property repeats the lookup on every read for as long as FindById
        /// keeps returning null.
        /// </summary>
        private BitmapTextNode _respinTextNode;
        private Node _respinNode, _jackpot_bonus, _prize;
        private readonly Node _root;
        private SlotSession _slotSession;
        /// <summary>
        /// The constructor casts with as, so this field is null when the registered icon provider
        /// does not implement IMultiSceneIconResourceProvider.
        /// </summary>
        private IMultiSceneIconResourceProvider _iconResourceProvider;
        protected ITotalWinController _totalWinController;

        /// <summary>
        /// Finds the bitmap text node with id respin_text under the game root on first read.
        /// SetFreeSpins and ReplaceReels write the respin counter into it.
        /// </summary>
        private BitmapTextNode RespinTextNode
        {
            get
            {
                if (_respinTextNode == null)
                { _respinTextNode = _root.FindById<BitmapTextNode>("respin_text"); }
                return _respinTextNode;
            }
        }

        /// <summary>
        /// Node with id respin. SetFreeSpins and ReplaceReels send its state machine the anim,
        /// respin and hide events.
        /// </summary>
        private Node RespinNode
        {
            get
            {
                if (_respinNode == null)
                { _respinNode = _root.FindById("respin"); }
                return _respinNode;
            }
        }

        /// <summary>
        /// Node with id jackpot_bonus. Most methods here send it either the current free-spins
        /// group name or jackpot_default, so its states are keyed by group names.
        /// </summary>
        private Node jackpot_bonus
        {
            get
            {
                if (_jackpot_bonus == null)
                { _jackpot_bonus = _root.FindById("jackpot_bonus"); }
                return _jackpot_bonus;
            }
        }

        /// <summary>
        /// Node with id prize. CreateBonusAnimations sends it the new group name when a group
        /// switch begins.
        /// </summary>
        private Node prize
        {
            get
            {
                if (_prize == null)
                { _prize = _root.FindById("prize"); }
                return _prize;
            }
        }

        /// <summary>
        /// Resolved from the container on first use rather than in the constructor. ApplyMult calls
        /// AddTotalWin on it after showing the multiplied win.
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
        /// Each wrap replaces a state's EnterAction with a SequenceAction that encloses the current
        /// one, so the order of these statements decides the run order. Traced through: Stopping
        /// runs AddMultiplierOnReels, then AddWildsOnReels, then the state's existing action.
        /// FreeSpinsRecovery runs AddMultiplierOnReelsRec, RestoreBonusSpins, the existing action
        /// and then SetFreeSpins. ShortWinLines and EndFreeSpins run their existing action, then
        /// ApplyMult, then ReplaceReels.
        /// </summary>
        public Game125RespinController(ServiceContainer container) : base(container)
        {
            _container = container;
            _slotSession = container.GetService<SlotSession>();
            _reelEngine = (MultiSceneReelsEngine) container.GetService<ISlotGameEngineProvider>().GameEngine;
            // The game node is the root for every FindById lookup in this class.
            _root = Container.GetService<ISlotGame>().GameNode;
            _iconResourceProvider = container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            
            // LazyAction receives the method as a delegate rather than its result, so each step
            // reads the response that is current when the delegate is invoked.
            _gameStateMachine.FreeSpinsRecovery.EnterAction =
                new SequenceAction(new LazyAction(RestoreBonusSpins), _gameStateMachine.FreeSpinsRecovery.EnterAction);   
            _gameStateMachine.Stopping.EnterAction =
                new SequenceAction(new LazyAction(AddWildsOnReels), _gameStateMachine.Stopping.EnterAction);           
            _gameStateMachine.Stopping.EnterAction =
                new SequenceAction(new LazyAction(AddMultiplierOnReels), _gameStateMachine.Stopping.EnterAction);                
            _gameStateMachine.FreeSpinsRecovery.EnterAction =
                new SequenceAction(new LazyAction(AddMultiplierOnReelsRec), _gameStateMachine.FreeSpinsRecovery.EnterAction);
            // ApplyMult is appended before ReplaceReels. In both ShortWinLines and EndFreeSpins,
            // the multiplied win is therefore shown before the reels are redrawn.
            _gameStateMachine.ShortWinLines.EnterAction =
                new SequenceAction(_gameStateMachine.ShortWinLines.EnterAction, new LazyAction(ApplyMult));
            _gameStateMachine.EndFreeSpins.EnterAction =
                new SequenceAction(_gameStateMachine.EndFreeSpins.EnterAction, new LazyAction(ApplyMult));
            _gameStateMachine.ShortWinLines.EnterAction =
                new SequenceAction(_gameStateMachine.ShortWinLines.EnterAction, new LazyAction(ReplaceReels));
            _gameStateMachine.EndFreeSpins.EnterAction =
                new SequenceAction(_gameStateMachine.EndFreeSpins.EnterAction, new LazyAction(ReplaceReels));         
            // CreateBonusAnimations runs after the FreeSpins state's existing action.
            _gameStateMachine.FreeSpins.EnterAction =
                new SequenceAction(_gameStateMachine.FreeSpins.EnterAction, new LazyAction(CreateBonusAnimations));                                    
            // TurnCards runs on Stop, after AddWildsOnReels has run on Stopping. It looks up the
            // CardIcon entities that method created and removes them at the end.
            _gameStateMachine.Stop.EnterAction =
                new SequenceAction(_gameStateMachine.Stop.EnterAction, new LazyAction(TurnCards));
            // Returns the jackpot_bonus node to jackpot_default when the end-of-free-spins popup
            // state is entered.
            _gameStateMachine.EndFreeSpinsPopup.EnterAction =
                new SequenceAction(_gameStateMachine.EndFreeSpinsPopup.EnterAction, new LazyAction(()=>
                {
                    return new FuncIntervalAction(() =>
                    {
                        jackpot_bonus.StateMachine.SendEvent(new ParamEvent<string>("jackpot_default"));                        
                    });
                }));
            // SetFreeSpins runs before Accelerate's existing action on each spin, but during
            // recovery it runs after FreeSpinsRecovery's existing action.
            _gameStateMachine.Accelerate.EnterAction =
                new SequenceAction(new LazyAction(SetFreeSpins), _gameStateMachine.Accelerate.EnterAction);            
            _gameStateMachine.FreeSpinsRecovery.EnterAction =
                new SequenceAction(_gameStateMachine.FreeSpinsRecovery.EnterAction, new LazyAction(SetFreeSpins));
            // When WaitRequest is left, the new response is reshaped before later states read it.
            // The free-spins name is taken from the current group, paid recovery jackpots are
            // removed from both totals, and a multiplied win is divided back to its base amount,
            // which ApplyMult later multiplies again.
            _gameStateMachine.WaitRequest.Exited +=
                () =>
                {                                
                    if (_gameStateMachine.CurrentResponse.IsFreeSpins)
                    {
                        // FreeSpinsInfo.Name is overwritten with the current group's name, so
                        // every later Name check in this class compares group names.
                        _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name = _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name;
                    }

                    // Runs only when at least one SymbolPriceRecovery group is present. The
                    // PayOrder group is then read for its Positions list.
                    if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(x => x.Type == "SymbolPriceRecovery"))
                    {
                        var payOrder = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "PayOrder");
                        if (payOrder.Positions != null)
                        {
                            // Keeps only the recovery groups whose first position appears in the
                            // PayOrder positions, and subtracts their summed jackpot wins from
                            // both totals. Example: recovery groups at position 3 (win 500) and
                            // position 7 (win 200) with PayOrder positions [3] subtract only 500
                            // from TotalWin and from FreeSpinsInfo.TotalWin. A missing
                            // TotalJackPotWin counts as 0.
                            var recovery = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(x => x.Type == "SymbolPriceRecovery").ToList();
                            // Non-matching groups are collected first and removed afterwards,
                            // because removing from a List while a foreach enumerates it throws.
                            var del = new List<SpecialSymbolGroup>();
                            foreach (var s in recovery)
                            {
                                if (!payOrder.Positions.Contains(s.Positions.FirstOrDefault()))
                                {
                                    del.Add(s);
                                }
                            }
                            foreach (var s in del)
                            {
                                recovery.Remove(s);
                            }
                            var sum = recovery.Sum(x => x.TotalJackPotWin.GetValueOrDefault());
                            _gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin -= sum;
                            _gameStateMachine.CurrentResponse.TotalWin -= sum;
                        }
                    }

                    // Divides the win by the first Multiplier group's CollectCount and moves
                    // FreeSpinsInfo.TotalWin along with it. Example: TotalWin 300,
                    // FreeSpinsInfo.TotalWin 1000 and count 3 give a free-spins total of 700, then
                    // TotalWin 100, then a free-spins total of 800. ApplyMult later turns these
                    // back into 300 and 1000.
                    if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(x => x.Type == "Multiplier"))
					{
                        var mult = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "Multiplier").CollectCount.GetValueOrDefault();
                        _gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin -= _gameStateMachine.CurrentResponse.TotalWin;
                        _gameStateMachine.CurrentResponse.TotalWin = _gameStateMachine.CurrentResponse.TotalWin / mult;
                        _gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin += _gameStateMachine.CurrentResponse.TotalWin;
					}                    
                };    
            // On Init entry during a freeRespin round, every stopped entity outside rows 0 to 2
            // gets DrawableIndex 12, and rows 0 to 2 keep their values.
            _gameStateMachine.Init.Entered +=
                () =>
                {
                    if (_gameStateMachine.CurrentResponse.IsFreeSpins)
                    {
                        _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name = _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name;
                    }

                    if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin")
                    {
                        for (var i = 0; i < _reelEngine.InternalConfig.ReelCount; i++)
                        {
                            // Rows run from minus AdditionalUpLines up to LineCount minus
                            // AdditionalUpLines, exclusive, so hidden rows are included. Example:
                            // LineCount 5 and AdditionalUpLines 1 give rows -1 to 3. Rows 0, 1 and
                            // 2 are skipped, so only rows -1 and 3 change.
                            for (var j = -(int)_reelEngine.InternalConfig.AdditionalUpLines; j < _reelEngine.InternalConfig.LineCount - _reelEngine.InternalConfig.AdditionalUpLines; j++)
                            {
                                if (j >= 0 && j <= 2)
                                {
                                    continue;
                                }
                                var entity = _reelEngine.GetReelStopedEntities(i, j, true).FirstOrDefault();
                                // The null-conditional call leaves a cell that has no stopped
                                // entity untouched.
                                entity?.AddComponent("DrawableIndex", 12);
                            }
                        }
                    }
                };

            // When the popup of a freshly started freeRespin round closes, every stopped entity
            // gets DrawableIndex 12. The exception is an entity in rows 0 to 2 whose current
            // DrawableIndex lies between 11 and 100 and is not 19. Example: a row-1 entity at 14
            // keeps 14, while one at 19 or at 5 becomes 12.
            _gameStateMachine.BeginFreeSpinsPopup.Exited += () =>
            {
                if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started" && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin")
                {
                    for (var i = 0; i < _reelEngine.InternalConfig.ReelCount; i++)
                    {
                        for (var j = -(int)_reelEngine.InternalConfig.AdditionalUpLines; j < _reelEngine.InternalConfig.LineCount - _reelEngine.InternalConfig.AdditionalUpLines; j++)
                        {
                            var entity = _reelEngine.GetReelStopedEntities(i, j, true).FirstOrDefault();
                            if (j >= 0 && j <= 2 && (entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) >= 11 && entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) <= 100 && entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) != 19))
                            {
                                continue;
                            }
                            entity?.AddComponent("DrawableIndex", 12);
                        }
                    }
                }
            };
        }

        /// <summary>
        /// Runs on Stopping only for a free spin whose previous response was also a free spin in
        /// group Free2, and only when a Wild group is present. For each wild position it creates a
        /// hidden CardIcon entity up front. It then queues the card event card_{reel}_{line}, a 600
        /// ms wait, and a step that registers and shows the entity. The cat_2 anim plays throughout
        /// and is reset once its own duration has passed.
        /// </summary>
        protected virtual AbstractAction AddWildsOnReels()
        {
            if (!CurrentResponse.IsFreeSpins || (!PreviousResponse.IsFreeSpins || PreviousResponse.FreeSpinsInfo.Name != "Free2"))
            {
                return new EmptyIntervalAction(0);
            }

            var cntActions = new List<AbstractAction>();
            var cat = _root.FindById("cat_2");
            cntActions.Add(new EmptyIntervalAction(0));
            if (!CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "Wild"))
            {
                return new EmptyIntervalAction(0);
            }
            var wilds = CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "Wild");
            var positions = wilds.Positions;            

            var bonusCards = _root.FindById("bonusCards");
            // cat_2 starts its anim before the first card is flipped.
            cntActions.Add(new FuncIntervalAction(() =>
            {
                cat.StateMachine.SendEvent(new ParamEvent<string>("anim"));                        
            }));
            // reel, line and entity are declared inside the loop, so each queued closure captures
            // its own cell rather than the last one.
            for (int i = 0; i < positions.Count; i++)
            {
                var reel = _reelEngine.GetReelByPosition(positions[i].GetValueOrDefault());
                var line = _reelEngine.GetLineByPosition(positions[i].GetValueOrDefault());
                // The entity is created with id 18 and the CardIcon filter. TurnCards fetches it
                // again with the same id and filter.
                var entity = _reelEngine.CreateEntity(reel, line, 18, _iconResourceProvider, new[] {"CardIcon"});
                // The screen position is the symbol size times the cell index plus the reel's
                // offset. Example: SymbolSize.X 200, reel 2 and ReelsOffset[2].X 40 give x 440.
                // The y coordinate is computed the same way from the line.
                var postion = _reelEngine.InternalConfig.ReelsOffset[reel];
                entity.AddComponent("Position", new Vector2D(_reelEngine.ReelConfig.SymbolSize.X * reel + postion.X, _reelEngine.ReelConfig.SymbolSize.Y * line + postion.Y));
                entity.AddComponent("Visible", false);

                cntActions.Add(new FuncIntervalAction(() =>
                {
                    bonusCards.StateMachine.SendEvent(new ParamEvent<string>($"card_{reel}_{line}"));       
                }));

                // Leaves 600 ms between the card event and the moment the entity becomes visible.
                cntActions.Add(new EmptyIntervalAction(600));

                cntActions.Add(new FuncIntervalAction(() =>
                {
                    entity.Register();
                    entity.AddComponent("Visible", true);
                    bonusCards.StateMachine.SendEvent(new ParamEvent<string>("default"));                                   
                }));
            }

            // Waits for the Duration of the interval action that enters cat_2's anim state, then
            // resets the cat.
            cntActions.Add(new EmptyIntervalAction(((cat.StateMachine.FindStateById("anim").EnterAction as AbstractIntervalAction).Duration))); 
            cntActions.Add(new FuncIntervalAction(() =>
            {
                cat.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }));

            return new SequenceAction(cntActions);
        }

        /// <summary>
        /// Runs on Stop under the same Free2 and Wild conditions as AddWildsOnReels, and reveals
        /// each card that method placed. For each cell, n is the PreviousPositions value paired
        /// with that cell. The CardIcon entity plays show_{n-1}, and the stopped symbol under it
        /// changes to id 1, 3 or 4 for n equal to 1, 2 or anything else. All CardIcon entities are
        /// removed at the end.
        /// </summary>
        protected virtual AbstractAction TurnCards()
        {
            if (!CurrentResponse.IsFreeSpins || (!PreviousResponse.IsFreeSpins || PreviousResponse.FreeSpinsInfo.Name != "Free2"))
            {
                return new EmptyIntervalAction(0);
            }

            var cntActions = new List<AbstractAction>();
            cntActions.Add(new EmptyIntervalAction(0));
            if (!CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "Wild"))
            {
                return new EmptyIntervalAction(0);
            }
            var wilds = CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "Wild");
            var positions = wilds.Positions.ToList();
            var prevPositions = wilds.PreviousPositions;

            // Each wild position is paired with the PreviousPositions entry at the same index
            // before sorting, so the pairing survives the reorder. PreviousPositions must have at
            // least as many entries as Positions.
            var sorted = new List<Tuple<int, int>>();
            for (int i = 0; i < positions.Count; i++)
            {
                sorted.Add(new Tuple<int, int>(positions[i].GetValueOrDefault(), prevPositions[i].GetValueOrDefault()));
            }
            // Orders cells by reel, then by row, where reel is the position modulo ReelCount and
            // row is the position divided by it. Example: with 5 reels, position 7 is reel 2 row 1
            // and position 3 is reel 3 row 0, so position 7 is revealed first.
            sorted.Sort((x,y) =>
            {
                var pos = x.Item1;
                var reel = pos % _reelEngine.ReelConfig.ReelCount;
                var row = pos / _reelEngine.ReelConfig.ReelCount;
                var poso = y.Item1;
                var reelo = poso % _reelEngine.ReelConfig.ReelCount;
                var rowo = poso / _reelEngine.ReelConfig.ReelCount;
                if (reel > reelo)
                {
                    return 1;
                }
                if (reel < reelo)
                {
                    return -1;
                }
                if (reel == reelo)
                {
                    if (row > rowo)
                    {
                        return 1;
                    }
                    if (row < rowo)
                    {
                        return -1;
                    }
                    return 0;
                }
                return 0;
            });
            var bonusCards = _root.FindById("bonusCards");
            for (int i = 0; i < positions.Count; i++)
            {
                var reel = _reelEngine.GetReelByPosition(sorted[i].Item1);
                var line = _reelEngine.GetLineByPosition(sorted[i].Item1);
                // oentity is the stopped symbol in the cell, and entity is the CardIcon created
                // with id 18 during Stopping.
                var oentity = _reelEngine.GetReelStopedEntities(reel, line, true).FirstOrDefault();
                var entity = _reelEngine.GetEntity(reel, line, 18, new[] {"CardIcon"});
                var mult = sorted[i].Item2;
                cntActions.Add(new FuncIntervalAction(() =>
                {
                    _reelEngine.SwitchIconToState(entity, "show_" + (mult - 1));
                }));
                cntActions.Add(new FuncIntervalAction(() =>
                {
                    // The stopped symbol gets DrawableIndex 19 while its card plays the show
                    // animation.
                    oentity.AddComponent("DrawableIndex", 19);
                }));
                // Waits for the show animation's duration before the symbol under the card is
                // changed.
                cntActions.Add(new EmptyIntervalAction(_reelEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "show_" + (mult - 1))));
                // Example: n 1 gives id 1, n 2 gives id 3, and n 3 or more gives id 4.
                var id = mult == 1 ? 1 : mult == 2 ? 3 : 4;
                // rec is read now, while the sequence is being built, so it sees the value before
                // the queued step above sets 19. A value of 200 creates a separate NewCard entity
                // carrying id and adds it to the entity cache. Any other value rewrites the
                // stopped symbol's own DrawableIndex.
                var rec = oentity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                if (rec == 200)
                {
                    var nentity = _reelEngine.CreateEntity(reel, line, id, _iconResourceProvider, new[] {"NewCard"});
                    var postion = _reelEngine.InternalConfig.ReelsOffset[reel];
                    nentity.AddComponent("Position", new Vector2D(_reelEngine.ReelConfig.SymbolSize.X * reel + postion.X, _reelEngine.ReelConfig.SymbolSize.Y * line + postion.Y));
                    nentity.AddComponent("Visible", false);
                    cntActions.Add(new FuncIntervalAction(() =>
                    {
                        nentity.Register();
                        nentity.AddComponent("Visible", true);
                    }));

                    cntActions.Add(new UpdateEntityCacheAction(_container, nentity, UpdateEntityCacheMode.AddAsEquitable, UpdateEntityCacheMode.AddAsEquitable));
                }
                else
                {
                    cntActions.Add(new FuncIntervalAction(() =>
                    {
                        oentity.AddComponent("DrawableIndex", id);
                    }));
                }
            }
            cntActions.Add(new FuncIntervalAction(() =>
            {
                // Removes every CardIcon entity after all reveals have been queued, including
                // those created by AddWildsOnReels.
                _reelEngine.RemoveEntitiesByFilter(_iconResourceProvider, new[] { "CardIcon" });
            }));
            return new SequenceAction(cntActions);
        }

        /// <summary>
        /// Runs on Stopping for the spin after a response whose event was groupSwitched into the
        /// Free1 group. It resets cat_1 and starts its anim, and sends multiplierAnim the event
        /// x{n}, where n is the first Multiplier group's CollectCount (for example x3). It then
        /// waits 3000 ms and resets the cat.
        /// </summary>
        protected virtual AbstractAction AddMultiplierOnReels()
        {
            if (!CurrentResponse.IsFreeSpins || ((!PreviousResponse.IsFreeSpins || PreviousResponse.FreeSpinsInfo.Event != "groupSwitched") 
                || PreviousResponse.FreeSpinsInfo.Name != "Free1"))
            {
                return new EmptyIntervalAction(0);
            }

            var cntActions = new List<AbstractAction>();
            cntActions.Add(new EmptyIntervalAction(0));
            var multiplierAnim = _root.FindById("multiplierAnim");
            var cat = _root.FindById("cat_1");
            int? mult = CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "Multiplier").CollectCount;
            cntActions.Add(new FuncIntervalAction(() =>
            {
                // default is sent before anim so that the anim state is entered afresh.
                cat.StateMachine.SendEvent(new ParamEvent<string>("default")); 
                cat.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                multiplierAnim.StateMachine.SendEvent(new ParamEvent<string>($"x{mult}"));                                
            }));

            // After 3000 ms only the cat returns to default, and multiplierAnim stays on x{n}.
            cntActions.Add(new EmptyIntervalAction(3000)); 
            
            cntActions.Add(new FuncIntervalAction(() =>
            {
                cat.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }));
            return new SequenceAction(cntActions);
        }

        /// <summary>
        /// Recovery counterpart of AddMultiplierOnReels. It runs on FreeSpinsRecovery whenever the
        /// current group is Free1 and restores the x{n} display. It leaves cat_1 in its anim state,
        /// with no wait and no reset.
        /// </summary>
        protected virtual AbstractAction AddMultiplierOnReelsRec()
        {
            if (!CurrentResponse.IsFreeSpins || (CurrentResponse.FreeSpinsInfo.Name != "Free1"))
            {
                return new EmptyIntervalAction(0);
            }

            var cntActions = new List<AbstractAction>();
            cntActions.Add(new EmptyIntervalAction(0));
            var multiplierAnim = _root.FindById("multiplierAnim");
            var cat = _root.FindById("cat_1");
            int? mult = CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "Multiplier").CollectCount;
            cntActions.Add(new FuncIntervalAction(() =>
            {
                cat.StateMachine.SendEvent(new ParamEvent<string>("default")); 
                cat.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                multiplierAnim.StateMachine.SendEvent(new ParamEvent<string>($"x{mult}"));                                
            }));
            return new SequenceAction(cntActions);
        }
        
        /// <summary>
        /// Runs when the previous response was a Free1 free spin and the current one is a free spin
        /// that is not the round's start and has a nonzero win. The totals are multiplied here,
        /// while the sequence is built, so ReplaceReels and later states already see the multiplied
        /// values; the queued steps only display them. Example: base win 100 and count 3 show 100
        /// on count_1 and 300 on count_2, and send mult_x3_anim.
        /// </summary>
        protected virtual AbstractAction ApplyMult()
        {
            if (!(CurrentResponse.TotalWin != 0 && CurrentResponse.IsFreeSpins && (CurrentResponse.FreeSpinsInfo.Event != "started")
                 && (PreviousResponse.IsFreeSpins && PreviousResponse.FreeSpinsInfo.Name == "Free1")))
            {
                return new EmptyIntervalAction(0);
            }
            
            var cntActions = new List<AbstractAction>();
            cntActions.Add(new EmptyIntervalAction(0));
            var multiplierAnim = _root.FindById("multiplierAnim");
            var mult1 = _root.FindById<BitmapTextNode>("count_1");
            var mult2 = _root.FindById<BitmapTextNode>("count_2");
            
            var cat = _root.FindById("cat_1");
            int mult = CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "Multiplier").CollectCount.GetValueOrDefault();
            // Reverses the division done when WaitRequest was left: the base win is removed from
            // the free-spins total, multiplied, and added back.
            CurrentResponse.FreeSpinsInfo.TotalWin -= CurrentResponse.TotalWin;
            CurrentResponse.TotalWin *= mult;
            CurrentResponse.FreeSpinsInfo.TotalWin += CurrentResponse.TotalWin;            
            cntActions.Add(new FuncIntervalAction(() =>
            {
                // TotalWin divided by the count gives back the base win for the first label, read
                // when the step runs.
                mult1.Text = NumberFormatter.FormatLongCoins1K(CurrentResponse.TotalWin / mult);   
                mult2.Text = NumberFormatter.FormatLongCoins1K(CurrentResponse.TotalWin);                  
                multiplierAnim.StateMachine.SendEvent(new ParamEvent<string>($"mult_x{mult}_anim"));     
            }));
            
            // After the labels appear, the timeline is 2500 ms, then the cat_1 anim, then 4000 ms,
            // then the cat reset and the total-win update with 600 as its last argument.
            cntActions.Add(new EmptyIntervalAction(2500));            
            cntActions.Add(new FuncIntervalAction(() =>
            {
                cat.StateMachine.SendEvent(new ParamEvent<string>("anim"));         
            }));
            
            cntActions.Add(new EmptyIntervalAction(4000));            
            cntActions.Add(new FuncIntervalAction(() =>
            {
                cat.StateMachine.SendEvent(new ParamEvent<string>("default"));  
                TotalWinController.AddTotalWin(
                    CurrentResponse.FreeSpinsInfo.TotalWin.GetValueOrDefault(),
                    _gameStateMachine.CurrentResponse.TotalWin, 600);
            }));
            
            return new SequenceAction(cntActions);
        }
        
        /// <summary>
        /// Updates the respin counter for freeRespin and Free3 groups. On added, on started, or on
        /// a switch into one of these groups, it may play an intro and then writes Count minus 1.
        /// On any other event it writes Count minus 1 directly. Example: a freeRespin group with
        /// Count 3 that was just added shows 3, and 1000 ms later shows 2.
        /// </summary>
        protected virtual AbstractAction SetFreeSpins()
        {
            if (!CurrentResponse.IsFreeSpins || (CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name != "freeRespin" && CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name != "Free3"))
            {
                return new EmptyIntervalAction(0);
            }
            
            var cntActions = new List<AbstractAction>();
            var rsGroup = CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup;
            if (rsGroup != null)
            {
                if (CurrentResponse.FreeSpinsInfo.Event == "added" || CurrentResponse.FreeSpinsInfo.Event == "started" 
                                                                   || (CurrentResponse.FreeSpinsInfo.Event == "groupSwitched" && (CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "freeRespin" ||
                                                                                                                                  CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "Free3")))
                {
                    // A switch into Free3 only sends respin to the respin node. Free3 on added or
                    // started fits neither branch, so only the count is written.
                    if (CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "Free3" && CurrentResponse.FreeSpinsInfo.Event == "groupSwitched")
                    {
                        cntActions.Add(new FuncIntervalAction(() => RespinNode.StateMachine.SendEvent(new ParamEvent<string>("respin"))));
                    }
                    else if (CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name != "Free3")
                    {
                        cntActions.Add(new FuncIntervalAction(() => RespinNode.StateMachine.SendEvent(new ParamEvent<string>("anim"))));
                        cntActions.Add(new FuncIntervalAction(() => RespinTextNode.Text = rsGroup.Count.ToString()));      
                        // 1000 ms separate showing the full count from showing the decremented
                        // count.
                        cntActions.Add(new EmptyIntervalAction(1000));  
                    }
                    cntActions.Add(new FuncIntervalAction(() =>
                    {
                        RespinTextNode.Text = (rsGroup.Count - 1).ToString();                     
                    }));
                }
                else
                {
                    // Ordinary spins inside the round show Count minus 1 straight away, for
                    // example 2 for a Count of 3.
                    cntActions.Add(new FuncIntervalAction(() =>
                    {
                        RespinTextNode.Text = (rsGroup.Count - 1).ToString();
                    }));
                }
            }
            else
            {
                // A null group still yields a sequence with one zero-length step.
                cntActions.Add(new EmptyIntervalAction(0));
            }
            return new SequenceAction(cntActions);
        }
        
        /// <summary>
        /// Runs after win lines and on EndFreeSpins when the round switches group or finishes, the
        /// previous group was not freeRespin, and a ReSpinView group exists. It flashes the screen
        /// and resets the multiplier, jackpot and respin displays. It then gives every drawable
        /// entity DrawableIndex 12 and redraws each visible cell from the ReSpinView data in
        /// parallel, followed by a 1000 ms wait.
        /// </summary>
        protected virtual AbstractAction ReplaceReels()
        {
            if (!CurrentResponse.IsFreeSpins)
            {
                return new EmptyIntervalAction(0);
            }
            
            var cntActions = new List<AbstractAction>();
            var cGroup = CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup;
            // The previous response may have no FreeSpinsInfo, so this uses a null-conditional
            // read. A null previous group is treated as not freeRespin.
            var pGroup = PreviousResponse.FreeSpinsInfo?.CurrentFreeSpinsGroup;
            var flashLight = _root.FindById("flashLight");
            if (cGroup != null)
            {
                if (CurrentResponse.FreeSpinsInfo.Event == "groupSwitched" || CurrentResponse.FreeSpinsInfo.Event == "finished")
                {
                    // When the round comes from a freeRespin group, nothing is queued here.
                    if (pGroup != null && pGroup.Name == "freeRespin")
                    {
                    }
                    else
                    {
                        var rsGroup = CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "ReSpinView"); 
                        if (rsGroup != null)
                        {
                            var multiplierAnim = _root.FindById("multiplierAnim");
                            cntActions.Add(new FuncIntervalAction(() =>
                            {
                                flashLight.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                                RespinNode.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                            }));
                            cntActions.Add(new EmptyIntervalAction(100));
                            cntActions.Add(new FuncIntervalAction(() =>
                            {
                                // Reel fading is switched off and the respin counter is reset to 0
                                // before the cells are redrawn.
                                Container.GetService<IFadeReelsProvider>().EnableFade(false);
                                jackpot_bonus.StateMachine.SendEvent(new ParamEvent<string>("jackpot_default"));
                                multiplierAnim.StateMachine.SendEvent(new ParamEvent<string>("default_mult"));
                                RespinTextNode.Text = "0";
                                RespinNode.StateMachine.SendEvent(new ParamEvent<string>("respin"));
                            }));
                            cntActions.Add(new FuncIntervalAction(() =>
                            {
                                // Takes the entity list when the step runs and gives 12 to every
                                // entity that already has a DrawableIndex. Entities without one
                                // are left alone.
                                var entities = _reelEngine.EntityEngine.GetAllEntities().Array.ToList();
                                foreach (var ent in entities)
                                {
                                    if (!ent.HasComponent<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")))
                                    {
                                        continue;
                                    }
                                    ent.AddComponent("DrawableIndex", 12);
                                }
                            }));
                            cntActions.Add(new EmptyIntervalAction(100));
                            var localActions = new List<AbstractAction>();
                            for (var i = 0; i < _reelEngine.InternalConfig.ReelCount; i++)
                            {
                                // Only visible rows are redrawn, from row 0 up to LineCount minus
                                // AdditionalLines, exclusive. For example, that is rows 0 to 2
                                // when LineCount is 5 and AdditionalLines is 2.
                                for (var j = 0; j < _reelEngine.InternalConfig.LineCount - _reelEngine.InternalConfig.AdditionalLines; j++)
                                {
                                    var acts = new List<AbstractAction>();
                                    var pos = _reelEngine.GetPosition(i, j);
                                    var entity = _reelEngine.GetReelStopedEntities(i, j, true).FirstOrDefault();
                                    var singlegroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(g => g.Type == "SymbolPriceRecovery");
                                    var group = singlegroups?.Where(g => g.Positions.FirstOrDefault() == pos).FirstOrDefault();
                                    // Here ReSpinView.Positions is indexed by cell position and
                                    // holds one value per cell. A value of 12 writes that value to
                                    // the entity. A value of 11, together with a
                                    // SymbolPriceRecovery group whose first position is this cell,
                                    // picks a face below. Any other combination leaves the cell at
                                    // 12 from the blanket step.
                                    if (rsGroup.Positions[pos] == 12)
                                    {
                                        acts.Add(new FuncIntervalAction(() =>
                                        {
                                            entity.AddComponent("DrawableIndex", rsGroup.Positions[pos].GetValueOrDefault());
                                        }));
                                        localActions.Add(new SequenceAction(acts));
                                    }
                                    if (group == null || rsGroup.Positions[pos] != 11)
                                    {
                                        continue;
                                    }
                                    // Bonus maps CollectCount 0 to 3 onto DrawableIndex 13 to 16,
                                    // and JackPot maps 0 to 4 onto 20 to 24. A count outside these
                                    // ranges adds no step, so the cell keeps 12.
                                    switch (group.SubType)
                                    {
                                        case "Bonus":
                                            switch (group.CollectCount)
                                            {
                                                case 0:
                                                    acts.Add(new FuncIntervalAction(() =>
                                                    {
                                                        entity.AddComponent("DrawableIndex", 13);
                                                    }));
                                                    break;
                                                case 1:
                                                    acts.Add(new FuncIntervalAction(() =>
                                                    {
                                                        entity.AddComponent("DrawableIndex", 14);
                                                    }));
                                                    break;
                                                case 2:
                                                    acts.Add(new FuncIntervalAction(() =>
                                                    {
                                                        entity.AddComponent("DrawableIndex", 15);
                                                    }));
                                                    break;
                                                case 3:
                                                    acts.Add(new FuncIntervalAction(() =>
                                                    {
                                                        entity.AddComponent("DrawableIndex", 16);
                                                    }));
                                                    break;
                                            }
                                            break;
                                        case "JackPot":
                                            switch (group.CollectCount)
                                            {
                                                case 0:
                                                    acts.Add(new FuncIntervalAction(() =>
                                                    {
                                                        entity.AddComponent("DrawableIndex", 20);
                                                    }));
                                                    break;
                                                case 1:
                                                    acts.Add(new FuncIntervalAction(() =>
                                                    {
                                                        entity.AddComponent("DrawableIndex", 21);
                                                    }));
                                                    break;
                                                case 2:
                                                    acts.Add(new FuncIntervalAction(() =>
                                                    {
                                                        entity.AddComponent("DrawableIndex", 22);
                                                    }));
                                                    break;
                                                case 3:
                                                    acts.Add(new FuncIntervalAction(() =>
                                                    {
                                                        entity.AddComponent("DrawableIndex", 23);
                                                    }));
                                                    break;
                                                case 4:
                                                    acts.Add(new FuncIntervalAction(() =>
                                                    {
                                                        entity.AddComponent("DrawableIndex", 24);
                                                    }));
                                                    break;
                                            }
                                            break;
                                        // Any other subtype swaps the entity's icon node for a
                                        // fresh icon_11 node. It then attaches an IconValue
                                        // holding the group's TotalJackPotWin for the icon_txt
                                        // label and sets NeedUpdate. An entity without
                                        // LoadSingleScene gets the load and unload flags; one that
                                        // already has it first hands its current icon node back to
                                        // the provider.
                                        default:
                                            acts.Add(new FuncIntervalAction(() =>
                                            {
                                                if (!entity.HasComponent<bool>(_reelEngine.EntityEngine.GetComponentIndex("LoadSingleScene")))
                                                {
                                                    entity.AddComponent("UnloadSingleScene", true);
                                                    entity.AddComponent("LoadSingleScene", true);
                                                }
                                                else
                                                {
                                                    _iconResourceProvider.ReturnIcon(new List<Node>(){ entity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode")) });
                                                }
                                                
                                                var newIconNode = _iconResourceProvider.GetIconNodes("icon_11").FirstOrDefault();
                                                entity.AddComponent("IconNode", newIconNode);
                                                entity.AddComponent("DrawableIndex", 11);
                                            }));
                                            acts.Add(new FuncIntervalAction(() =>
                                            {
                                                var value = new MultiSceneIconValueDescription("icon_txt", group.TotalJackPotWin, pos);
                                                entity.AddComponent("IconValue", value);
                                                entity.AddComponent("NeedUpdate", true);
                                            }));
                                            break;
                                    }
                                    localActions.Add(new SequenceAction(acts));
                                }
                            }
                            // All cell sequences start together, and the outer sequence then waits
                            // 1000 ms.
                            cntActions.Add(new ParallelAction(localActions));
                            cntActions.Add(new EmptyIntervalAction(1000));
                        }
                    }
                }
            }
            
            // This trailing zero-length step keeps the sequence non-empty when no branch queued
            // anything.
            cntActions.Add(new EmptyIntervalAction(0));
            return new SequenceAction(cntActions);
        }

        /// <summary>
        /// Plays a free-spins group's intro on FreeSpins entry. On groupSwitched it sends the group
        /// name to prize and then to jackpot_bonus, 1500 ms apart, and plays a group-specific show.
        /// On finished, outside free spins, or without a group, jackpot_bonus returns to
        /// jackpot_default. On other events it gets the group name, except for freeRespin, which
        /// gets jackpot_default.
        /// </summary>
        protected virtual AbstractAction CreateBonusAnimations()
        {
            if (!CurrentResponse.IsFreeSpins)
            {
                return new FuncIntervalAction(() =>
                {
                    jackpot_bonus.StateMachine.SendEvent(new ParamEvent<string>("jackpot_default"));
                });
            }
            
            var cntActions = new List<AbstractAction>();
            var cGroup = CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup;
            if (cGroup != null)
            {
                if (CurrentResponse.FreeSpinsInfo.Event == "groupSwitched")
                {
                    cntActions.Add(new FuncIntervalAction(() =>
                    {
                        prize.StateMachine.SendEvent(new ParamEvent<string>(CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name));
                    }));
                    cntActions.Add(new EmptyIntervalAction(1500));
                    
                    cntActions.Add(new FuncIntervalAction(() =>
                    {
                        jackpot_bonus.StateMachine.SendEvent(new ParamEvent<string>(CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name));
                    }));
                    cntActions.Add(new EmptyIntervalAction(1500));
                    switch (CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name)
                    {
                        // Free0 has no extra show after the two group-name events.
                        case "Free0":
                            break;
                        // Free3 reveals a random prize in every visible cell. The prize-node event
                        // and label text for each cell go straight into the main sequence. The
                        // reel-symbol changes are collected in sw, which runs only after the cat_3
                        // and bonus_4_prize anims start and 1000 ms pass, and is followed by 2000
                        // ms and a reset.
                        case "Free3":                             
                        {
                            var bonus_4_prize = _root.FindById("bonus_4_prize");
                            var lbls = bonus_4_prize.FindAllById<Node>("textSwitch");
                            var random = new System.Random();
                            var cat3 = _root.FindById("cat_3");                            
                            var sw = new List<AbstractAction>();
                            for (int reel = 0; reel < _reelEngine.InternalConfig.ReelCount; reel++)
                            {
                                for (int row = 0; row < _reelEngine.InternalConfig.LineCount - _reelEngine.InternalConfig.AdditionalLines; row++)
                                {
                                    // rnd picks the prize kind sent to the cell's item_prize_{pos}
                                    // node and the face its stopped symbol takes. val, from 1 to
                                    // 9, scales the total bet. Example: TotalBet 100 and val 4 put
                                    // 400 on the label, and a coins cell also carries 400 as its
                                    // IconValue.
                                    var rnd = random.Next(5);
                                    var val = random.Next(1, 10);
                                    var pos = _reelEngine.GetPosition(reel, row);
                                    var en = _reelEngine.GetReelStopedEntities(reel, row, true).FirstOrDefault();
                                    switch (rnd)
                                    {
                                        case 0:
                                            cntActions.Add(new FuncIntervalAction(() =>
                                            {
                                                _root.FindById("item_prize_" + pos).StateMachine.SendEvent(
                                                    new ParamEvent<string>("coins"));
                                            }));
                                            // A coins cell turns its stopped symbol into an
                                            // icon_11 node with DrawableIndex 11. An entity
                                            // already holding LoadSingleScene first returns its
                                            // current icon node to the provider.
                                            sw.Add(new FuncIntervalAction(() =>
                                            {
                                                if (!en.HasComponent<bool>(_reelEngine.EntityEngine
                                                    .GetComponentIndex("LoadSingleScene")))
                                                {
                                                    en.AddComponent("LoadSingleScene", true);
                                                    en.AddComponent("UnloadSingleScene", true);
                                                }
                                                else
                                                {
                                                    _iconResourceProvider.ReturnIcon(new List<Node>(){ en.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode")) });
                                                }
                                            
                                                var newIconNode = _iconResourceProvider.GetIconNodes("icon_11").FirstOrDefault();
                                                en.AddComponent("IconNode", newIconNode);
                                                en.AddComponent<int>("DrawableIndex", 11);                                     
                                            }));
                                            sw.Add(new FuncIntervalAction(() =>
                                            {
                                                var value = new MultiSceneIconValueDescription("icon_txt", val * _slotSession.TotalBet, pos);
                                                en.AddComponent("IconValue", value);
                                                en.AddComponent("NeedUpdate", true);      
                                            }));
                                            break;
                                        // Each remaining prize kind only sets a DrawableIndex on
                                        // the stopped symbol, starting at 20, with one value per
                                        // kind.
                                        case 1:
                                            cntActions.Add(new FuncIntervalAction(() =>
                                            {
                                                _root.FindById("item_prize_" + pos).StateMachine.SendEvent(
                                                    new ParamEvent<string>("mini"));
                                            }));
                                            sw.Add(new FuncIntervalAction(() =>
                                            {
                                                en.AddComponent<int>("DrawableIndex", 20);                                                
                                            }));
                                            break;
                                        case 2:
                                            cntActions.Add(new FuncIntervalAction(() =>
                                            {
                                                _root.FindById("item_prize_" + pos).StateMachine.SendEvent(
                                                    new ParamEvent<string>("minor"));
                                            }));
                                            sw.Add(new FuncIntervalAction(() =>
                                            {
                                                en.AddComponent<int>("DrawableIndex", 21);                                                
                                            }));
                                            break;
                                        case 3:
                                            cntActions.Add(new FuncIntervalAction(() =>
                                            {
                                                _root.FindById("item_prize_" + pos).StateMachine.SendEvent(
                                                    new ParamEvent<string>("major"));
                                            }));
                                            sw.Add(new FuncIntervalAction(() =>
                                            {
                                                en.AddComponent<int>("DrawableIndex", 22);                                                
                                            }));
                                            break;
                                        case 4:
                                            cntActions.Add(new FuncIntervalAction(() =>
                                            {
                                                _root.FindById("item_prize_" + pos).StateMachine.SendEvent(
                                                    new ParamEvent<string>("mega"));
                                            }));
                                            sw.Add(new FuncIntervalAction(() =>
                                            {
                                                en.AddComponent<int>("DrawableIndex", 23);                                                
                                            }));
                                            break;
                                        case 5:
                                            cntActions.Add(new FuncIntervalAction(() =>
                                            {
                                                _root.FindById("item_prize_" + pos).StateMachine.SendEvent(
                                                    new ParamEvent<string>("grand"));
                                            }));
                                            sw.Add(new FuncIntervalAction(() =>
                                            {
                                                en.AddComponent<int>("DrawableIndex", 24);                                                
                                            }));
                                            break;
                                    }

                                    // Every cell's label gets its amount, whichever kind was
                                    // picked.
                                    cntActions.Add(new FuncIntervalAction(() =>
                                    {
                                        var textRenderer = _root.FindById("item_prize_" + pos)
                                            .FindById<BitmapTextNode>("icon_txt");

                                        textRenderer.Text = NumberFormatter.FormatLongCoins1K(val * _slotSession.TotalBet);
                                    }));
                                }
                            }
                            
                            cntActions.Add(new FuncIntervalAction(() =>
                            {
                                cat3.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                                bonus_4_prize.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                            }));
                            cntActions.Add(new EmptyIntervalAction(1000));
                            cntActions.Add(new SequenceAction(sw));
                            cntActions.Add(new EmptyIntervalAction(2000));
                            cntActions.Add(new FuncIntervalAction(() =>
                            {
                                cat3.StateMachine.SendEvent(new ParamEvent<string>("default"));
                                bonus_4_prize.StateMachine.SendEvent(new ParamEvent<string>("default"));
                            }));
                            break;
                        }
                        // Other groups step a wild level from 1 up to the Reel group's
                        // CollectCount plus 1. Each level plays the cat_0 anim, waits 875 ms,
                        // shows wild_x{level} and waits for that state's duration. Every level
                        // except the last is then hidden again. Example: count 2 shows and hides
                        // x1 and x2, shows x3, and then sets every drawable entity to id 4.
                        default:
                        {
                            var bonuses_wilds = _root.FindById("bonuses_wilds");
                            var cat = _root.FindById("cat_0");
                            var count = CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "Reel").CollectCount;
                            
                            // A null CollectCount makes j <= count false, so the loop queues
                            // nothing.
                            for (int j = 0; j <= count; j++)
                            {
                                var lvl = j + 1;                                
                                cntActions.Add(new FuncIntervalAction(() =>
                                {
                                    cat.StateMachine.SendEvent(new ParamEvent<string>("anim"));                                     
                                }));   
                                
                                cntActions.Add(new EmptyIntervalAction(875));                              
                                
                                cntActions.Add(new FuncIntervalAction(() =>
                                {
                                    bonuses_wilds.StateMachine.SendEvent(new ParamEvent<string>($"wild_x{lvl}_show"));
                                }));
                                // The wait equals the Duration of the show state's enter action,
                                // so the next step starts only after the show has run.
                                cntActions.Add(new EmptyIntervalAction(((bonuses_wilds.StateMachine.FindStateById($"wild_x{lvl}_show").EnterAction as AbstractIntervalAction).Duration)));

                                if (j < count)
                                {
                                    cntActions.Add(new FuncIntervalAction(() =>
                                    {
                                        cat.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                                        bonuses_wilds.StateMachine.SendEvent(new ParamEvent<string>($"wild_x{lvl}_hide"));
                                    }));
                                    cntActions.Add(new EmptyIntervalAction(((bonuses_wilds.StateMachine.FindStateById($"wild_x{lvl}_hide").EnterAction as AbstractIntervalAction).Duration)));
                                    cntActions.Add(new FuncIntervalAction(() =>
                                    {
                                        cat.StateMachine.SendEvent(new ParamEvent<string>("default"));
                                    }));
                                    continue;
                                }

                                // The entity list is taken while the sequence is built, so only
                                // entities that exist at that moment are changed. id is 1, 3 or 4
                                // for a count of 0, 1 or more, and entities without a
                                // DrawableIndex are skipped.
                                var entities = _reelEngine.EntityEngine.GetAllEntities().Array.ToList();
                                foreach (var entity in entities)
                                {
                                    var id = count == 0 ? 1 : count == 1 ? 3 : 4;
                                    cntActions.Add(new FuncIntervalAction(() =>
                                    {
                                        if (entity.HasComponent<int>(_reelEngine.EntityEngine
                                            .GetComponentIndex("DrawableIndex")))
                                        {
                                            entity.AddComponent("DrawableIndex", id);
                                        }
                                    }));
                                }
                                // A 200 ms pause follows the change to the entities.
                                cntActions.Add(new EmptyIntervalAction(200));
                            }

                            // Both nodes return to default at the end, which also hides the last
                            // wild level.
                            cntActions.Add(new FuncIntervalAction(() =>
                            {
                                cat.StateMachine.SendEvent(new ParamEvent<string>("default"));    
                                bonuses_wilds.StateMachine.SendEvent(new ParamEvent<string>("default"));
                            }));                                
                            break;
                        }
                    }
                    
                    
                }
                else if (CurrentResponse.FreeSpinsInfo.Event == "finished")
                {                    
                    // A finishing round resets the jackpot display.
                    cntActions.Add(new FuncIntervalAction(() =>
                    {
                        jackpot_bonus.StateMachine.SendEvent(new ParamEvent<string>("jackpot_default"));
                    }));
                }
                else
                {
                    // On ordinary spins, jackpot_bonus stays on the group's name, except in
                    // freeRespin, which shows the default.
                    if (CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "freeRespin")
                    {
                        cntActions.Add(new FuncIntervalAction(() =>
                        {
                            jackpot_bonus.StateMachine.SendEvent(new ParamEvent<string>("jackpot_default"));
                        }));
                    }
                    else
                    {
                        cntActions.Add(new FuncIntervalAction(() =>
                        {
                            jackpot_bonus.StateMachine.SendEvent(new ParamEvent<string>(CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name));
                        }));
                    }
                }
            }
            else
            {
                cntActions.Add(new FuncIntervalAction(() =>
                {
                    jackpot_bonus.StateMachine.SendEvent(new ParamEvent<string>("jackpot_default"));
                }));
            }
            
            cntActions.Add(new EmptyIntervalAction(0));
            
            return new SequenceAction(cntActions);
        }
        
        /// <summary>
        /// Recovery counterpart of the jackpot_bonus part of CreateBonusAnimations, run on
        /// FreeSpinsRecovery after AddMultiplierOnReelsRec and before the state's existing action.
        /// It sets jackpot_bonus to the current group's name and plays no intro. It uses
        /// jackpot_default instead outside free spins, without a group, or for freeRespin on events
        /// other than groupSwitched.
        /// </summary>
        protected virtual AbstractAction RestoreBonusSpins()
        {
            if (!CurrentResponse.IsFreeSpins)
            {
                return new FuncIntervalAction(() =>
                {
                    jackpot_bonus.StateMachine.SendEvent(new ParamEvent<string>("jackpot_default"));
                });
            }
            
            var cntActions = new List<AbstractAction>();
            var cGroup = CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup;
            if (cGroup != null)
            {
                if (CurrentResponse.FreeSpinsInfo.Event == "groupSwitched")
                {
                    cntActions.Add(new FuncIntervalAction(() =>
                    {
                        jackpot_bonus.StateMachine.SendEvent(new ParamEvent<string>(CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name));
                    }));
                }
                else
                {
                    if (CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "freeRespin")
                    {
                        cntActions.Add(new FuncIntervalAction(() =>
                        {
                            jackpot_bonus.StateMachine.SendEvent(new ParamEvent<string>("jackpot_default"));
                        }));
                    }
                    else
                    {
                        cntActions.Add(new FuncIntervalAction(() =>
                        {
                            jackpot_bonus.StateMachine.SendEvent(new ParamEvent<string>(CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name));
                        }));
                    }                        
                }                
            }
            else
            {
                cntActions.Add(new FuncIntervalAction(() =>
                {
                    jackpot_bonus.StateMachine.SendEvent(new ParamEvent<string>("jackpot_default"));
                }));
            }
            return new SequenceAction(cntActions);
        }
    }
}
