/*
 * Places "stb" scenes on tracked symbols whose win is still possible and delays the reel stop
 * while any are shown. CreateValues walks the response's view reels and asks IsWinPossible about
 * each tracked symbol. For each cell that passes, it records an IconValueDescription whose state
 * tells a first hit on a reel from a repeat, and a reel filled with symbol 2 from others. Any
 * recorded description sets _isStbAvailable, which the Stop action reads to choose a 650 wait or
 * none. CreateSystems registers the portal, placement and render systems that show these
 * descriptions.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.GameComponents;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Pulse.Scene;
using System;
using Pulse;
using ReelEngine.Actions.Infra;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues.Systems;
using reelengine.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game106
{
    class Game106IconStopBehaviourComponent : IconStopbehaviorComponent
    {
        public Game106IconStopBehaviourComponent
        (ServiceContainer container, List<int> iconIds) : base(container, iconIds, "slot/icons/", 2)
        {
            // LazyAction builds its inner action when Stop is entered, so the flag is read then
            // rather than at construction; the wait runs before the previous Stop enter action.
            _gameStateMachine.Stop.EnterAction = new SequenceAction
            (new LazyAction
                (() =>
                {
                    if (IsStbAvailable)
                    {
                        return new EmptyIntervalAction(650);
                    }
                    else
                    {
                        return new EmptyIntervalAction(0);
                    }
                }
            ),
            _gameStateMachine.Stop.EnterAction);
        }

        /// <summary>
        /// Symbol 2 always counts as possible; any other symbol must be listed in
        /// AnticipationIcons. The count takes the matching AnticipationReels entries at or after
        /// this reel, plus the earlier reels already showing it, once per reel. Example:
        /// MinIconsForWin 3, reels 0, 2 and 4, reel 2, symbol seen on reel 0: 3 − 1 = 2 ≤ 2, so
        /// true.
        /// </summary>
        protected override bool IsWinPossible(int symbolId, int reel)
        {
            if(symbolId == 2)
            {
                return true;
            }
            var iconsParams = _anticipationConfig.AnticipationReels[_anticipationConfig.AnticipationIcons.ToList().IndexOf(symbolId)];
            var numberOfPotentialReels = iconsParams.Count(r => r >= reel);
            var current = _gameStateMachine.CurrentResponse;
            var numberOfElementsOnPreviousReels = 0;
            for (var i = 0; i < reel; i++)
            {
                if (current.ViewReels[i].Contains(symbolId))
                {
                    numberOfElementsOnPreviousReels++;
                }
            }
            return numberOfPotentialReels >= _anticipationConfig.MinIconsForWin
                || _anticipationConfig.MinIconsForWin - numberOfElementsOnPreviousReels <= numberOfPotentialReels;
        }

        /// <summary>
        /// The portal and placement systems run just before the engine's own steps of those kinds,
        /// and the render system just after the engine's render step.
        /// </summary>
        protected override void CreateSystems()
        {
            var portalSystem = new IconWithValuesPortalSystem(_reelsEngine.EntityEngine, _reelsEngine.EntityCacheHolder, _reelsEngine.InternalConfig)
            {
                UpdateOrder = global::ReelEngine.GameComponents.ReelsEngineSystemUpdateOrders.PortalUpdateOrder - 1
            };
            portalSystem.Register();

            var placementSystem = new IconWithValuesPlacementSystem(_reelsEngine.EntityEngine, _reelsEngine.EntityCacheHolder, this)
            {
                UpdateOrder = global::ReelEngine.GameComponents.ReelsEngineSystemUpdateOrders.PlacmentUpdateOrder - 1
            };
            placementSystem.Register();

            _renderSystem = new Game106IconWithValuesRenderSystem(_reelsEngine.EntityEngine, _reelsEngine.EntityCacheHolder, _iconNodeProvider.StaticIconsNode, _iconNodeProvider.AnimIconsNode, _sceneCache, this)
            {
                UpdateOrder = global::ReelEngine.GameComponents.ReelsEngineSystemUpdateOrders.RenderUpdateOrder + 1
            };
            _renderSystem.Register();
        }

        protected override void CreateValues()
        {
            // Reset first, so a response with no qualifying symbol skips the stop delay.
            _isStbAvailable = false;

            // One flag per reel for each tracked symbol records whether that symbol already got
            // its first description on that reel.
            foreach(var id in _iconIds)
            {
                reelsContainsAnticipation[id] = new bool[ReelEngine.ReelConfig.ReelCount];
                for(var i = 0; i < ReelEngine.ReelConfig.ReelCount; i++)
                {
                    reelsContainsAnticipation[id][i] = false;
                }
            }
            
            // A null response or view adds no descriptions and leaves the flag false.
            var view = _gameStateMachine.CurrentResponse?.ViewReels;

            var internalConfig = ((Container.GetService<ISlotGameEngineProvider>().GameEngine as ReelEngine.GameComponents.ReelsEngine).InternalConfig);
            if (view != null)
            {
                for (var reelIndex = 0; reelIndex < view.Count; reelIndex++)
                {
                    for (var line = 0; line < view[reelIndex].Count; line++)
                    {
                        if (_iconIds.Contains(view[reelIndex][line]))
                        {
                            if (IsWinPossible(view[reelIndex][line], reelIndex))
                            {
                                // A reel filled entirely with symbol 2 gets the "anyway" states;
                                // other reels get "anticipation".
                                if (view[reelIndex].All(id => id == 2))
                                {
                                    if (!reelsContainsAnticipation[view[reelIndex][line]][reelIndex])
                                    {
                                        var index = (int)(reelIndex + line * internalConfig.ReelCount);
                                        _valueDescriptions.Add(
                                            index,
                                            new Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues.IconValueDescription(
                                                    $"{Path}icon_{view[reelIndex][line]}_stb.scene",
                                                    "",
                                                    0d,
                                                    index,
                                                    "anyway"));
                                        reelsContainsAnticipation[view[reelIndex][line]][reelIndex] = true;
                                        _isStbAvailable = true;
                                    }
                                    else
                                    {
                                        // A repeated hit on the same reel uses the "2" state and a
                                        // literal icon path instead of Path.
                                        int index = (int)(reelIndex + line * internalConfig.ReelCount);
                                        _valueDescriptions.Add(
                                            index,
                                            new Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues.IconValueDescription(
                                                    $"slot/icons/icon_{view[reelIndex][line]}_stb.scene",
                                                    "",
                                                    0d,
                                                    index,
                                                    "anyway2"));
                                        _isStbAvailable = true;
                                    }
                                }
                                else
                                {
                                    if (!reelsContainsAnticipation[view[reelIndex][line]][reelIndex])
                                    {
                                        var index = (int)(reelIndex + line * internalConfig.ReelCount);
                                        _valueDescriptions.Add(
                                            index,
                                            new Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues.IconValueDescription(
                                                    $"{Path}icon_{view[reelIndex][line]}_stb.scene",
                                                    "",
                                                    0d,
                                                    index,
                                                    "anticipation"));
                                        reelsContainsAnticipation[view[reelIndex][line]][reelIndex] = true;
                                        _isStbAvailable = true;
                                    }
                                    else
                                    {
                                        int index = (int)(reelIndex + line * internalConfig.ReelCount);
                                        _valueDescriptions.Add(
                                            index,
                                            new Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues.IconValueDescription(
                                                    $"slot/icons/icon_{view[reelIndex][line]}_stb.scene",
                                                    "",
                                                    0d,
                                                    index,
                                                    "anticipation2"));
                                        _isStbAvailable = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
