/*
 * Swaps regular symbols for their wild counterparts during free spins, both on the stopped reels
 * and in the fake reel strips shown while spinning. The constructor subscribes to four
 * state-machine events: Accelerate entered rewrites the static fake config and passes it to the
 * icon enumerator, Stop and Init entered replace matching stopped entities, and EndScatter exited
 * applies the scatter-chosen symbol. GetProgress turns the response's WaterMarkAmounts group into
 * a count per base icon, and a symbol turns wild once its count equals its MaxProgress entry.
 * On-reel swaps go through Game141HelperComponent.ReplaceEntityId, with target ids from
 * Game172IconsInfo.ToWildMap.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141;
using Pulse;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game172
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game172FakeReplacerProvider
    {
        protected readonly GameStateMachine<ISpinResponse> _currentGameStateMachine;
        protected readonly IGameConfigProvider _currentGameConfigProvider;
        protected readonly IIconEnumerator _iconEnumerator;
        /// <summary>
        /// Set with an as cast, so it is null when the engine is not a ReelsEngine.
        /// </summary>
        protected ReelsEngine _reelsEngine;
        /// <summary>
        /// Null when the icon resource provider is not multi-scene, because of the as cast.
        /// </summary>
        private readonly IMultiSceneIconResourceProvider _iconResourceProvider;

        public Game172FakeReplacerProvider(ServiceContainer container)
        {
            _currentGameConfigProvider = container.GetService<IGameConfigProvider>();
            _currentGameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _iconEnumerator = container.GetService<IIconsEnumeratorProvider>().IconEnumerator;

            // Each handler reads CurrentResponse when its state fires, so it acts on the response
            // of the spin in progress.
            _currentGameStateMachine.Accelerate.Entered += OnAccelerateEntered;
            _currentGameStateMachine.Stop.Entered += OnStopEntered;
            _currentGameStateMachine.EndScatter.Exited += OnScatterExited;
            _currentGameStateMachine.Init.Entered += OnInitEntered;
            
            _reelsEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as ReelsEngine;
            _iconResourceProvider = container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
        }

        protected virtual void OnStopEntered()
        {
            // Only free spins whose event is not "finished" are processed; other spins leave the
            // reels untouched.
            if (_currentGameStateMachine.CurrentResponse.IsFreeSpins && _currentGameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "finished")
            {
                var iconCounts = GetProgress(_currentGameStateMachine.CurrentResponse);

                foreach (var iconId in iconCounts.Keys)
                {
                    var currentCount = iconCounts[iconId];
                    // Every key from GetProgress is a BaseIcons id, so each must also be a key of
                    // MaxProgress or this lookup throws.
                    var maxCount = Game172IconsInfo.MaxProgress[iconId];

                    // Zero counts are skipped, and counts between 1 and max minus 1 also fall
                    // through unchanged, so only completed counts act.
                    if (currentCount < 1)
                    {
                        continue;
                    }

                    if (currentCount == maxCount)
                    {
                        for (int i = 0; i < _reelsEngine.ReelConfig.ReelCount; i++)
                        {
                            var entity = _reelsEngine.GetStopedEntities(i, 0).FirstOrDefault();
                            var drawableIndex = entity.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                            // Example: if icon 5 has reached its maximum, every line-0 entity
                            // drawing 5 is replaced with ToWildMap[5].
                            if(drawableIndex == iconId) Game141HelperComponent.ReplaceEntityId(_reelsEngine, _iconResourceProvider, entity ,Game172IconsInfo.ToWildMap[iconId]);
                        }
                        continue;
                    }
                }
            }
        }
        
        protected virtual void OnInitEntered()
        {
            // Runs for free-spins responses that are not scatters.
            if (_currentGameStateMachine.CurrentResponse.IsFreeSpins && !_currentGameStateMachine.CurrentResponse.IsScatter)
            {
                var iconCounts = GetProgress(_currentGameStateMachine.CurrentResponse);

                foreach (var iconId in iconCounts.Keys)
                {
                    var currentCount = iconCounts[iconId];
                    var maxCount = Game172IconsInfo.MaxProgress[iconId];

                    if (currentCount < 1)
                    {
                        continue;
                    }

                    if (currentCount == maxCount)
                    {
                        // Starts at line -1, so the row above the visible area is swept too; with
                        // 3 lines that covers -1, 0, 1 and 2 on every reel.
                        for (int i = -1; i < _reelsEngine.ReelConfig.LineCount; i++)
                        {
                            for (int j = 0; j < _reelsEngine.ReelConfig.ReelCount; j++)
                            {
                                var entity = _reelsEngine.GetStopedEntities(j, i).FirstOrDefault();
                                var drawableIndex = entity.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                                if(drawableIndex == iconId) Game141HelperComponent.ReplaceEntityId(_reelsEngine, _iconResourceProvider, entity ,Game172IconsInfo.ToWildMap[iconId]);
                            }
                        }
                        continue;
                    }
                }
            }
        }
        
        protected virtual void OnScatterExited()
        {
            if (_currentGameStateMachine.CurrentResponse.IsFreeSpins && _currentGameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "finished")
            {
                // The ScatterUpdatedIcon group names the symbol to turn wild; with no special
                // groups the result is null and nothing changes.
                var group = _currentGameStateMachine.CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(s => 
                    !string.IsNullOrEmpty(s.Type) && s.Type == "ScatterUpdatedIcon");
                if (group != null)
                {
                    for (int i = 0; i < _reelsEngine.ReelConfig.ReelCount; i++)
                    {
                        var entity = _reelsEngine.GetStopedEntities(i, 0).FirstOrDefault();
                        var drawableIndex = entity.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                        // SymbolId is nullable, and a null never equals an int, so such a group
                        // replaces nothing.
                        if(drawableIndex == group.SymbolId) Game141HelperComponent.ReplaceEntityId(_reelsEngine, _iconResourceProvider, entity ,Game172IconsInfo.ToWildMap[drawableIndex]);
                    }
                }
            }
        }

        protected virtual void OnAccelerateEntered()
        {
            // With no config, no response or a fake response, the method returns early and the
            // icon enumerator is not updated.
            if (_currentGameConfigProvider?.GameConfig == null || _currentGameStateMachine.CurrentResponse == null ||
                _currentGameStateMachine.CurrentResponse.IsFakeResponse)
            {
                return;
            }
            
            // Indexed as [reel][position], and the entries are rewritten in place below.
            var fakeReels = _currentGameConfigProvider.GameConfig.GetFakeConfig("staticConfig");
            
            // Outside free spins the static config reaches SetSpinedReels unchanged.
            if (_currentGameStateMachine.CurrentResponse.IsFreeSpins && _currentGameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "finished")
            {
                var iconCounts = GetProgress(_currentGameStateMachine.CurrentResponse);

                foreach (var iconId in iconCounts.Keys)
                {
                    var currentCount = iconCounts[iconId];
                    var maxCount = Game172IconsInfo.MaxProgress[iconId];

                    if (currentCount < 1)
                    {
                        continue;
                    }
                    
                    if (currentCount == maxCount)
                    {
                        // Every occurrence of a completed icon in every strip becomes its wild
                        // counterpart.
                        for (int i = 0; i < fakeReels.Count(); i++)
                        {
                            for (int j = 0; j < fakeReels[i].Count(); j++)
                            {
                                if (fakeReels[i][j] == iconId)
                                {
                                    fakeReels[i][j] = Game172IconsInfo.ToWildMap[iconId];
                                }
                            }
                        }
                        continue;
                    }
                
                }
                
                var scatterGroup = _currentGameStateMachine.CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(s => 
                    !string.IsNullOrEmpty(s.Type) && s.Type == "ScatterUpdatedIcon");
                if (scatterGroup != null)
                {
                    // The config is fetched again here and again before the WildRestore pass, and
                    // SetSpinedReels receives whichever array was fetched last.
                    fakeReels = _currentGameConfigProvider.GameConfig.GetFakeConfig("staticConfig");
                    for (int i = 0; i < fakeReels.Count(); i++)
                    {
                        for (int j = 0; j < fakeReels[i].Count(); j++)
                        {
                            if (fakeReels[i][j] == scatterGroup.SymbolId)
                            {
                                // This line is reached only when SymbolId equalled a strip value,
                                // so GetValueOrDefault returns that value and not 0.
                                fakeReels[i][j] = Game172IconsInfo.ToWildMap[scatterGroup.SymbolId.GetValueOrDefault()];
                            }
                        }
                    }
                }
                
                var wildGroup = _currentGameStateMachine.CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(s => 
                    !string.IsNullOrEmpty(s.Type) && s.Type == "WildRestore");
                if (wildGroup != null)
                {
                    fakeReels = _currentGameConfigProvider.GameConfig.GetFakeConfig("staticConfig");
                    for (int i = 0; i < fakeReels.Count(); i++)
                    {
                        for (int j = 0; j < fakeReels[i].Count(); j++)
                        {
                            // CollectCount (null read as 0) selects a WildMap entry, and every
                            // strip symbol equal to it is replaced by its ToWildMap counterpart.
                            var from = Game172IconsInfo.WildMap[wildGroup.CollectCount.GetValueOrDefault()];
                            if (fakeReels[i][j] == from)
                            {
                                fakeReels[i][j] = Game172IconsInfo.ToWildMap[from];
                            }
                        }
                    }
                }
            }
            
            // Runs for every non-fake response, free spins or not.
            _iconEnumerator.SetSpinedReels(fakeReels);
        }

        private Dictionary<int, int> GetProgress(ISpinResponse response)
        {
            // Every base icon starts at 0, so callers can index any BaseIcons id without checking.
            var result = new Dictionary<int, int>();

            foreach (var id in Game172IconsInfo.BaseIcons)
            {
                result.Add(id, 0);
            }
            
            var group = response.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == "WaterMarkAmounts");

            // A missing group or an empty Positions list leaves every count at 0.
            if (group == null || group.Positions.Count == 0)
                return result;

            for (var i = 0; i < group.Positions.Count; i++)
            {
                // A null position reads as -1 and is skipped; PreviousPositions at the same index
                // must exist, and a null there reads as 0.
                var sym = group.Positions[i].GetValueOrDefault(-1);
                var diff = group.PreviousPositions[i].GetValueOrDefault();

                if (sym < 0)
                    continue;

                // Ids found in WildMap are folded to the id it gives, and other ids are used as
                // they are.
                if (!Game172IconsInfo.WildMap.TryGetValue(sym, out var baseId))
                    baseId = sym;

                // Example: MaxProgress 5 and diff 2 give a count of 3; diff 0 gives 5, which
                // equals the maximum and triggers the wild swap. A later position with the same
                // base id overwrites the earlier count.
                result[baseId] = Game172IconsInfo.MaxProgress[baseId] - diff;
            }

            return result;
        }
    }
}
