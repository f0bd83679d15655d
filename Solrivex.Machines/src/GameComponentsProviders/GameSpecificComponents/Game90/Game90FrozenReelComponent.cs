/*
 * Freezes reel columns 3 and 4 in free spins, choosing them from the number of module reel states
 * in a response and from its ModuleIsOpen special symbol groups. The constructor picks a reel
 * engine and then attaches handlers to the game state machine. On free-spins entry, a frozen-wild
 * reveal built at run time plays before the existing entry action, and the entry and recovery
 * handlers add the frozen columns. Leaving the Stop state clears those columns and removes the
 * FrozenWild entities. Every handler casts the current response to ModularSpinResponse.
 */
using Pulse.Fsm;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Solrivex.Machines.Slots.ReelsEngine;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game90
{
    public class Game90FrozenReelComponent
    {
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly ReelEngine.GameComponents.ReelsEngine _reelEngine;
        private readonly IFadeReelsProvider _fadeProvider;

        /// <summary>
        /// An id of -1 takes the engine from the container; any other id indexes the slot game's
        /// Modules, which requires the slot game to be a BaseModularSlotGame.
        /// </summary>
        public Game90FrozenReelComponent(Pulse.ServiceContainer container, int id)
        {
            _fadeProvider = container.GetService<IFadeReelsProvider>();

            var slotGame = container.GetService<reelengine.pcl.ISlotGame>() as BaseModularSlotGame;
            if (id == -1)
            {
                _reelEngine = (ReelEngine.GameComponents.ReelsEngine)container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine;
            }
            else
            {
                _reelEngine = (ReelEngine.GameComponents.ReelsEngine)slotGame.Modules[id].GetComponent<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine;
            }
            _gameStateMachine = container.GetService<ReelEngine.GameComponentsProviders.IGameStateMachineProvider>().GameStateMachine;

            // The existing EnterAction is wrapped rather than replaced, and the reveal runs before
            // the original entry action. FreezReels is passed as a lambda, so the reveal's action
            // is built from the response current when the lambda runs, not at construction.
            _gameStateMachine.FreeSpins.EnterAction = new Pulse.Actions.SequenceAction(new Pulse.Actions.AbstractAction[]
            {
                    new ReelEngine.Actions.Infra.LazyAction(() => FreezReels()),
                _gameStateMachine.FreeSpins.EnterAction
            });

            // Leaving Stop clears the frozen columns and removes every entity tagged FrozenWild,
            // the tag the reveal gives its entities.
            _gameStateMachine.Stop.Exited += () =>
            {
                _reelEngine.FrozenReels.Clear();
                _reelEngine.RemoveEntitiesByFilter("FrozenWild");
            };

            // This runs only with at least two module reel states or a ModuleIsOpen group whose
            // symbol is not MultiplierWild. Because && binds tighter than ||, columns 3 and 4
            // freeze for free spins with three module states or for any JackpotWild group, and
            // only column 4 freezes for free spins with two states or for a LinkedWild group.
            // Example: free spins with two module states and no groups freeze column 4 only; a
            // lone MultiplierWild group with one module state freezes nothing.
            _gameStateMachine.FreeSpins.Entering += () =>
            {
                var cr = _gameStateMachine.CurrentResponse as ModularSpinResponse;
                if (cr.ModuleReelStates.Count >= 2 || (cr.SpecialSymbolGroups != null && cr.SpecialSymbolGroups.Any(x => x.Type == "ModuleIsOpen" && x.SymbolId != (int)SlotsSymbol.MultiplierWild)))
                {
                    if (cr.IsFreeSpins && cr.ModuleReelStates.Count == 3 || cr.SpecialSymbolGroups != null && cr.SpecialSymbolGroups.Any(x => x.Type == "ModuleIsOpen" && x.SymbolId == (int)SlotsSymbol.JackpotWild))
                    {
                        _reelEngine.FrozenReels.Add(3);
                        _reelEngine.FrozenReels.Add(4);
                    }
                    else if (cr.IsFreeSpins && cr.ModuleReelStates.Count == 2 || cr.SpecialSymbolGroups != null && cr.SpecialSymbolGroups.Any(x => x.Type == "ModuleIsOpen" && x.SymbolId == (int)SlotsSymbol.LinkedWild))
                    {
                        _reelEngine.FrozenReels.Add(4);
                    }
                }
            };

            // Recovery makes the same choice but plays no reveal. It sets DrawableIndex 2 directly
            // on the stopped entity in rows 0 to 2 of each frozen column, the state the reveal
            // ends in, and it expects such an entity in every row.
            _gameStateMachine.FreeSpinsRecovery.Entering += () =>
            {
                var cr = _gameStateMachine.CurrentResponse as ModularSpinResponse;
                if (cr.ModuleReelStates.Count >= 2 || (cr.SpecialSymbolGroups != null && cr.SpecialSymbolGroups.Any(x => x.Type == "ModuleIsOpen" && x.SymbolId != (int)SlotsSymbol.MultiplierWild)))
                {
                    // The JackpotWild case is tested first, as on normal entry.
                    if (cr.IsFreeSpins && cr.ModuleReelStates.Count == 3 || cr.SpecialSymbolGroups != null && cr.SpecialSymbolGroups.Any(x => x.Type == "ModuleIsOpen" && x.SymbolId == (int)SlotsSymbol.JackpotWild))
                    {
                        for (int i = 0; i < 3; ++i)
                        {
                            _reelEngine.GetReelStopedEntities(existFlyWilds: true, type: 3, reel: i).FirstOrDefault().AddComponent("DrawableIndex", 2);
                            _reelEngine.GetReelStopedEntities(existFlyWilds: true, type: 4, reel: i).FirstOrDefault().AddComponent("DrawableIndex", 2);
                        }
                        _reelEngine.FrozenReels.Add(3);
                        _reelEngine.FrozenReels.Add(4);
                    }
                    else if (cr.IsFreeSpins && cr.ModuleReelStates.Count == 2 || cr.SpecialSymbolGroups != null && cr.SpecialSymbolGroups.Any(x => x.Type == "ModuleIsOpen" && x.SymbolId == (int)SlotsSymbol.LinkedWild))
                    {
                        for (int i = 0; i < 3; ++i)
                        {
                            _reelEngine.GetReelStopedEntities(existFlyWilds: true, type: 4, reel: i).FirstOrDefault().AddComponent("DrawableIndex", 2);
                        }
                        _reelEngine.FrozenReels.Add(4);

                    }
                }
            };
        }

        /// <summary>
        /// Returns a zero-length action unless the response is free spins with a ModuleIsOpen group
        /// other than MultiplierWild, so a freeze chosen from module counts alone is not animated.
        /// A LinkedWild group animates column 4, and any other qualifying group animates columns 4
        /// and 3. Here LinkedWild is tested before JackpotWild, so a response carrying both
        /// animates only column 4.
        /// </summary>
        private Pulse.Actions.AbstractAction FreezReels()
        {

            var list = new List<Pulse.Actions.AbstractAction>();
            var cr = _gameStateMachine.CurrentResponse as ModularSpinResponse;
            if (!cr.IsFreeSpins || (cr.SpecialSymbolGroups == null || !cr.SpecialSymbolGroups.Any(x => x.Type == "ModuleIsOpen" && x.SymbolId != (int)SlotsSymbol.MultiplierWild)))
            {
                return new Pulse.Actions.Interval.EmptyIntervalAction(0);
            }

            if (cr.SpecialSymbolGroups.Any(x => x.Type == "ModuleIsOpen" && x.SymbolId == (int)SlotsSymbol.LinkedWild))
            {
                // Each of the three rows gets its own sequence; animationEntity and oentity are
                // declared inside the loop, so each closure captures its own cell.
                for (int i = 0; i < 3; ++i)
                {
                    var sublist = new List<Pulse.Actions.AbstractAction>();
                    // The entity is tagged FrozenWild so the Stop handler can remove it, and it
                    // starts hidden.
                    var animationEntity = _reelEngine.CreateEntity(4, i, 2, new[] { "FrozenWild" });
                    var oentity = _reelEngine.GetReelStopedEntities(existFlyWilds: true, type: 4, reel: i).FirstOrDefault();
                    animationEntity.AddComponent("Visible", false);
                    var offset = _reelEngine.InternalConfig.ReelsOffset[4];
                    // The position is the symbol size times the column or row, plus the column
                    // offset. For example, SymbolSize 200x180 and offset (10, 5) place row 1 of
                    // column 4 at (810, 185).
                    animationEntity.AddComponent("Position", new Pulse.Vector2D(_reelEngine.ReelConfig.SymbolSize.X * 4 + offset.X, _reelEngine.ReelConfig.SymbolSize.Y * i + offset.Y));
                    // Steps for each cell: turn off reel fading, register the entity and start
                    // "show"; make it visible; wait 500; then set DrawableIndex 2 on the stopped
                    // entity beneath it and stop "show".
                    sublist.Add(new Pulse.Actions.SequenceAction(new[] {
                        new Pulse.Actions.Interval.FuncIntervalAction(() =>
                        {
                            _fadeProvider.EnableFade(false);
                            animationEntity.Register();
                            _reelEngine.StartAnimation(animationEntity, "show");
                        }, true)
                    }));
                    sublist.Add(new Pulse.Actions.SequenceAction(new[] {
                        new Pulse.Actions.Interval.FuncIntervalAction(() =>
                        {
                            animationEntity.AddComponent("Visible", true);
                        }, true)
                    }));
                    sublist.Add(new Pulse.Actions.Interval.EmptyIntervalAction(500));
                    sublist.Add(new Pulse.Actions.Interval.FuncIntervalAction(() =>
                    {
                        oentity.AddComponent("DrawableIndex", 2);
                        _reelEngine.StopAnimation(animationEntity, "show");
                    }, true));
                    list.Add(new Pulse.Actions.SequenceAction(sublist));
                }
            }
            else
            {
                // Qualifying groups other than LinkedWild animate column 4 here and then column 3
                // in the second loop.
                for (int i = 0; i < 3; ++i)
                {
                    var sublist = new List<Pulse.Actions.AbstractAction>();
                    var animationEntity = _reelEngine.CreateEntity(4, i, 2, new[] { "FrozenWild" });
                    var oentity = _reelEngine.GetReelStopedEntities(existFlyWilds: true, type: 4, reel: i).FirstOrDefault();
                    animationEntity.AddComponent("Visible", false);
                    var offset = _reelEngine.InternalConfig.ReelsOffset[4];
                    animationEntity.AddComponent("Position", new Pulse.Vector2D(_reelEngine.ReelConfig.SymbolSize.X * 4 + offset.X, _reelEngine.ReelConfig.SymbolSize.Y * i + offset.Y));
                    sublist.Add(new Pulse.Actions.SequenceAction(new[] {
                        new Pulse.Actions.Interval.FuncIntervalAction(() =>
                        {
                            _fadeProvider.EnableFade(false);
                            animationEntity.Register();
                            _reelEngine.StartAnimation(animationEntity, "show");
                        }, true)
                    }));
                    sublist.Add(new Pulse.Actions.SequenceAction(new[] {
                        new Pulse.Actions.Interval.FuncIntervalAction(() =>
                        {
                            animationEntity.AddComponent("Visible", true);
                        }, true)
                    }));
                    sublist.Add(new Pulse.Actions.Interval.EmptyIntervalAction(500));
                    sublist.Add(new Pulse.Actions.Interval.FuncIntervalAction(() =>
                    {
                        oentity.AddComponent("DrawableIndex", 2);
                        _reelEngine.StopAnimation(animationEntity, "show");
                    }, true));
                    list.Add(new Pulse.Actions.SequenceAction(sublist));
                }

                // Column 3 goes through the same steps as column 4, using its own offset and
                // stopped entities.
                for (int i = 0; i < 3; ++i)
                {
                    var sublist = new List<Pulse.Actions.AbstractAction>();
                    var animationEntity = _reelEngine.CreateEntity(3, i, 2, new[] { "FrozenWild" });
                    var oentity = _reelEngine.GetReelStopedEntities(existFlyWilds: true, type: 3, reel: i).FirstOrDefault();
                    animationEntity.AddComponent("Visible", false);
                    var offset = _reelEngine.InternalConfig.ReelsOffset[3];
                    animationEntity.AddComponent("Position", new Pulse.Vector2D(_reelEngine.ReelConfig.SymbolSize.X * 3 + offset.X, _reelEngine.ReelConfig.SymbolSize.Y * i + offset.Y));

                    sublist.Add(new Pulse.Actions.SequenceAction(new[] {
                        new Pulse.Actions.Interval.FuncIntervalAction(() =>
                        {
                            _fadeProvider.EnableFade(false);
                            animationEntity.Register();
                            _reelEngine.StartAnimation(animationEntity, "show");
                        }, true)
                    }));
                    sublist.Add(new Pulse.Actions.SequenceAction(new[] {
                        new Pulse.Actions.Interval.FuncIntervalAction(() =>
                        {
                            animationEntity.AddComponent("Visible", true);
                        }, true)
                    }));
                    sublist.Add(new Pulse.Actions.Interval.EmptyIntervalAction(500));
                    sublist.Add(new Pulse.Actions.Interval.FuncIntervalAction(() =>
                    {
                        oentity.AddComponent("DrawableIndex", 2);
                        _reelEngine.StopAnimation(animationEntity, "show");
                    }, true));
                    list.Add(new Pulse.Actions.SequenceAction(sublist));
                }
            }

            // ParallelAction runs all cell sequences together, so three or six cells reveal at the
            // same time.
            return new Pulse.Actions.ParallelAction(list);
        }
    }

}
