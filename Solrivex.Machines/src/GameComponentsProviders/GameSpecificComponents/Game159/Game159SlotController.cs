/*
 * Drives the presentation of a six-reel collapsing slot with variable reel heights by hooking into
 * the game state machine. It adds actions before or after state enter actions and subscribes
 * handlers to state events. A top reel component is set up at Init, hidden when the reels
 * accelerate and shown again with the API's base top reel info when they stop. Reel heights in the
 * shared MegawaySizeStorage are reset from the engine at Init, randomized while spinning, and then
 * set from the API's slot size. A multiplier panel appears during free spins, with its value taken
 * from a Multiplier special group or from the collapse groups, and is reset when the free-spins
 * end popup closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common.CollapseReelsEngineWithMegaways;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.DelayedActions;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game156.BaseGameComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game156.FreeGameComponents;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game159
{
    public class Game159SlotController : SlotGameController<IGame159SlotAPI>
    {
        private readonly CollapseReelsEngineWithMegaways _reelEngine;
        /// <summary>
        /// Holds the per-reel line counts; each handler below replaces LinesCount with a whole new
        /// list rather than editing entries.
        /// </summary>
        private MegawaySizeStorage _sizeStorage;
        private readonly IGame156BaseGameComponents _baseGameComponents;
        private readonly IGame156FreeGameComponent _freeGameComponent;
        private readonly IDelayedActionHolder _delayedActionHolder;
        private readonly LongStoppingIconEnumerator _iconEnumerator;
        private IGame159TopReelComponent _topReelComponent;
        /// <summary>
        /// Source of the throwaway reel heights used while the reels spin, before the real size is
        /// read from the API.
        /// </summary>
        private Random _rnd = new Random();
        /// <summary>
        /// Fallback heights used when the API returns no slot size: six reels of seven lines each.
        /// </summary>
        private List<int> _defaultSlotSize = new List<int> { 7, 7, 7, 7, 7, 7 };

        public Game159SlotController(ServiceContainer container) : base(container)
        {
            _sizeStorage = container.GetService<MegawaySizeStorage>();
            _delayedActionHolder = container.GetService<IDelayedActionHolder>();
            _baseGameComponents = container.GetService<IGame156BaseGameComponents>();
            _freeGameComponent = container.GetService<IGame156FreeGameComponent>();
            // The engine is cast with as, so it must be a CollapseReelsEngineWithMegaways whose
            // IconsEnumerator is a LongStoppingIconEnumerator; otherwise the next line throws or
            // the enumerator field stays null.
            _reelEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as CollapseReelsEngineWithMegaways;
            _iconEnumerator = _reelEngine.IconsEnumerator as LongStoppingIconEnumerator;
            _topReelComponent = container.GetService<IGame159TopReelComponent>();
            _greenBG = container.GetService<ISlotGame>().GameNode.FindById("greenBG");
        }

        protected override void CreateStateMachineSubscriptions(ExtendedGameStateMachine<ISpinResponse> gameStateMachine)
        {
            // Each wrapper keeps the state's existing enter action and puts the game-specific work
            // before it, so the top reel is set up before the base Init action runs; Animation is
            // the one case where the extra work runs after.
            gameStateMachine.Init.EnterAction = new SequenceAction(
                new LazyAction(() => new FuncIntervalAction(_topReelComponent.InitTopReel, true)),
                gameStateMachine.Init.EnterAction);

            gameStateMachine.Accelerate.EnterAction = new SequenceAction(
                new LazyAction(AccelerateActions),
                gameStateMachine.Accelerate.EnterAction);

            gameStateMachine.Stopping.EnterAction = new SequenceAction(
                new LazyAction(StoppingActions),
                gameStateMachine.Stopping.EnterAction);

            gameStateMachine.EndCollapseState.EnterAction = new SequenceAction(
                new LazyAction(BeginCollapseStateActions),
                gameStateMachine.EndCollapseState.EnterAction);

            gameStateMachine.Animation.EnterAction = new SequenceAction(gameStateMachine.Animation.EnterAction, new LazyAction(BeginFreeSpinsActions));

            // The original Stop enter action is sequenced behind a condition on the top reel's
            // IsReelStopped flag.
            gameStateMachine.Stop.EnterAction = new SequenceAction(
                new ConditionAction(() => _topReelComponent.IsReelStopped),
                gameStateMachine.Stop.EnterAction);

            gameStateMachine.Init.Entered += () =>
            {
                // ToList gives the storage its own list, so edits made through the storage leave
                // the engine's initialLinesInReel unchanged.
                _sizeStorage.LinesCount = _reelEngine.initialLinesInReel.ToList();
                if (CurrentResponse.IsFreeSpins)
                {
                    // On a free-spin round, the panel shows the CollectCount of the first
                    // Multiplier group, or 1 when there is none.
                    int mult = CurrentResponse.SpecialSymbolGroups != null
                        && CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "Multiplier")
                        ? CurrentResponse.SpecialSymbolGroups
                            .FirstOrDefault(g => g.Type == "Multiplier").CollectCount.Value
                        : 1;
                    _topReelComponent.UpdateMultOnPanel(mult);
                    _topReelComponent.SwitchMultPanel(true);
                }
            };

            gameStateMachine.BeginFreeSpinsPopup.Exited += () =>
            {
                // Only the popup that starts free spins sets up the panel; this fallback uses the
                // last collapse group's Multiplier as it is, whereas BeginFreeSpinsActions adds
                // one to it.
                if (CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Event == "started")
                {
                    int mult = CurrentResponse.SpecialSymbolGroups != null
                        && CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "Multiplier")
                        ? CurrentResponse.SpecialSymbolGroups
                            .FirstOrDefault(g => g.Type == "Multiplier").CollectCount.Value
                        : CurrentResponse.AdditionalData != null
                        && CurrentResponse.AdditionalData is InternalCollapsingSpecGroup
                        ? (CurrentResponse.AdditionalData as InternalCollapsingSpecGroup).Groups.Last().Multiplier
                        : 1;
                    _topReelComponent.UpdateMultOnPanel(mult);
                    _topReelComponent.SwitchMultPanel(true);
                }
            };

            gameStateMachine.EndScatter.Entered += () =>
            {
                // A null win-position list is left alone; otherwise it is emptied when the scatter
                // phase ends.
                if (gameStateMachine.CurrentResponse.WinPositions != null)
                {
                    gameStateMachine.CurrentResponse.WinPositions.Clear();
                }
            };

            // Random.Next(2, 8) excludes 8, so each of the six reels gets a height from 2 to 7;
            // WaitRequest does the same, and WaitAccelerationComplete replaces these with the
            // API's size.
            gameStateMachine.Accelerate.Exited += () =>
            {
                List<int> sizes = new List<int>();
                for (int i = 0; i < 6; i++)
                {
                    sizes.Add(_rnd.Next(2, 8));
                }
                _sizeStorage.LinesCount = sizes;
            };

            gameStateMachine.Accelerate.Entered += () =>
            {
                int offset = 0;
                // With offset 0 the upper bound equals LineCount, and Random.Next(n, n) returns n,
                // so randomLine is always LineCount.
                int randomLine = _rnd.Next((int)_reelEngine.InternalConfig.LineCount, Math.Max(offset, (int)_reelEngine.InternalConfig.LineCount));
                for (int reel = 0; reel < _reelEngine.InternalConfig.ReelCount; reel++)
                {
                    var reelOffset = _reelEngine.InternalConfig.ReelsOffset[reel];
                    for (int iconInReelIndex = 0; iconInReelIndex < _reelEngine.InternalConfig.LineCount; iconInReelIndex++)
                    {
                        // Rows are numbered from the bottom: with LineCount 7, row 0 gets index 6
                        // and row 6 gets index 0.
                        uint actualIconInReelIndex = (uint)randomLine - (uint)iconInReelIndex - 1;
                        // Rows are read shifted up by AdditionalUpLines, so with LineCount 7 and
                        // one extra line, rows -1 to 5 are visited.
                        var entities = _reelEngine.GetStopedEntities(reel, iconInReelIndex - (int)_reelEngine.InternalConfig.AdditionalUpLines, false);
                        foreach (var entity in entities)
                        {
                            // When the free-spin round is the finished one, TopLayerIcon markers
                            // are removed from every non-null stopped entity, held ones included,
                            // because this check comes before the skip below.
                            if (CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Event == "finished" && entity != null && entity.HasComponent<bool>(_reelEngine.EntityEngine.GetComponentIndex("TopLayerIcon")))
                                { entity.RemoveComponent("TopLayerIcon");}
                            
                            // Null and held entities get no EnumerationIndex.
                            if (entity == null || entity.HasComponent<bool>(_reelEngine.EntityEngine.GetComponentIndex("HoldedPositions")))
                                continue;
                            entity.AddComponent<uint>("EnumerationIndex", actualIconInReelIndex);
                        }
                    }
                }
            };

            gameStateMachine.WaitRequest.Entered += () =>
            {
                List<int> sizes = new List<int>();
                for (int i = 0; i < 6; i++)
                {
                    sizes.Add(_rnd.Next(2, 8));
                }
                _sizeStorage.LinesCount = sizes;
            };

            gameStateMachine.WaitAccelerationComplete.Entered += () =>
            {
                // A null size falls back to the six-by-seven default.
                var size = SlotApi.GetSlotSize();
                if (size != null)
                {
                    _sizeStorage.LinesCount = size.LinesCountPerReel;
                }
                else
                {
                    _sizeStorage.LinesCount = _defaultSlotSize;
                }
                // -1 marks a reel with no replacement; entries are filled only for reels touched
                // by the first collapse group.
                _iconEnumerator.ReplaceIdByReel = new List<int> { -1, -1, -1, -1, -1, -1 };
                var collapseGroup = CurrentResponse.AdditionalData as InternalCollapsingSpecGroup;
                if (collapseGroup != null && collapseGroup.Groups.Any())
                {
                    // For each reel, the highest of the group's Positions on that reel is chosen,
                    // and NewReels at the same index gives its id; with Positions [3, 10, 9],
                    // where 10 and 9 share a reel, 10 at index 1 picks NewReels[1].
                    var positions = collapseGroup.Groups.FirstOrDefault().Positions;
                    var newReels = collapseGroup.Groups.FirstOrDefault().NewReels;
                    for (int reel = 0; reel < _reelEngine.InternalConfig.ReelCount; reel++)
                    {
                        if (positions.Any(p => _reelEngine.GetReelByPosition(p) == reel))
                        {
                            int maxOnReelPos = positions.Where(p => _reelEngine.GetReelByPosition(p) == reel).Max();
                            int replaceId = newReels[positions.IndexOf(maxOnReelPos)];
                            _iconEnumerator.ReplaceIdByReel[reel] = replaceId;
                        }
                    }
                }
            };

            gameStateMachine.EndFreeSpinsPopup.Exited += () =>
            {
                // Closing the end popup resets the panel value to 1 and hides the panel.
                _topReelComponent.UpdateMultOnPanel(1);
                _topReelComponent.SwitchMultPanel(false);
            };

            // A second Accelerate.Entered subscriber; greenBG is switched on here and switched off
            // again when Stop is entered.
            gameStateMachine.Accelerate.Entered += () =>
            {
                _greenBG.StateMachine.SwitchToState("on");
            };

            gameStateMachine.Stop.Entered += () =>
            {
                _greenBG.StateMachine.SwitchToState("off");
            };
        }

        private AbstractAction BeginCollapseStateActions()
        {
            // A zero-length action, so EndCollapseState's original enter action runs with nothing
            // before it.
            return new EmptyIntervalAction(0);
        }
        
        private AbstractAction BeginFreeSpinsActions()
        {
            var actions = new List<AbstractAction>();
            // Only an added event animates the multiplier; other free-spin events and base spins
            // get an immediate empty action.
            if (!CurrentResponse.IsFreeSpins || CurrentResponse.FreeSpinsInfo.Event != "added" )
            {
                return new EmptyIntervalAction(0);
            }            
            // With no Multiplier group, the increase shown is one above the multiplier of the last
            // collapse group, and 1 is used if neither is present.
            var mult = CurrentResponse.SpecialSymbolGroups != null
                        && CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "Multiplier")
                        ? CurrentResponse.SpecialSymbolGroups
                            .FirstOrDefault(g => g.Type == "Multiplier").CollectCount.Value
                        : CurrentResponse.AdditionalData is InternalCollapsingSpecGroup
                        ? (CurrentResponse.AdditionalData as InternalCollapsingSpecGroup).Groups.Last().Multiplier + 1
                        : 1;

            // The floating text comes first in the sequence, and the panel is updated to the same
            // value after it.
            actions.Add(_topReelComponent.ShowMultFloatingText(mult));
            actions.Add(new FuncIntervalAction(() => {_topReelComponent.UpdateMultOnPanel(mult);}, true));

            return new SequenceAction(actions);
        }

        private AbstractAction AccelerateActions()
        {
            var actions = new List<AbstractAction>();
            // Hides the top reel as the reels begin to accelerate.
            actions.Add(_topReelComponent.HideTopReel());
            return new SequenceAction(actions);
        }

        private AbstractAction StoppingActions()
        {
            var actions = new List<AbstractAction>();
            // GetBaseTopReelInfo is read each time StoppingActions is called, so the top reel is
            // shown with the info available at that point.
            actions.Add(_topReelComponent.ShowTopReel(SlotApi.GetBaseTopReelInfo()));
            return new SequenceAction(actions);
        }

        private AbstractAction CollapseStateActions()
        {
            var actions = new List<AbstractAction>();
            // Plays the top reel's win lines, then replaces the response's SpecialSymbolGroups
            // with those of the collapse group's CurrentRound; with no collapse group the response
            // is left as it is.
            actions.Add(_topReelComponent.PlayWinLinesOnTopReel(SlotApi.GetBaseTopReelInfo(), true));
            actions.Add(new FuncIntervalAction(() =>
            {
                var collapseGroup = CurrentResponse.AdditionalData as InternalCollapsingSpecGroup;
                if (collapseGroup != null)
                {
                    CurrentResponse.SpecialSymbolGroups = collapseGroup.CurrentRound.SpecialSymbolGroups;
                }
            }, true));
            return new SequenceAction(actions);
        }

        /// <summary>
        /// Background node looked up by the id greenBG in the constructor; it is on from Accelerate
        /// until Stop.
        /// </summary>
        private Node _greenBG;
    }
}
