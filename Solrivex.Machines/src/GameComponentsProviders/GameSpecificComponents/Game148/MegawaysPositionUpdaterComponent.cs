/*
 * Resizes game 148's megaways reels for each spin once acceleration is waited on. The constructor
 * prepends UpdateConfig to the WaitAccelerationComplete enter action. UpdateConfig turns the
 * response's Sizes group into per-reel heights and updates the MegawaysReelsConfigProvider. It
 * then pushes the provider's ReelsConfig into the reel engine with the ignored filters. An
 * overload takes reel heights from the caller instead.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.NetAPI;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;


namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game148
{
    internal class MegawaysPositionUpdaterComponent
    {
        protected GameStateMachine<ISpinResponse> _gameStateMachine;
        protected MultiSceneReelsEngineMegaways _reelsEngine;
        protected MegawaysReelsConfigProvider _configUpdater;
        protected List<string> _ignoredFilters;

        public MegawaysPositionUpdaterComponent(ServiceContainer container, List<string> ignoredFilters)
        {
            _reelsEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngineMegaways;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _configUpdater =
                container.GetService<IReelsConfigProvider>() as MegawaysReelsConfigProvider;
            _ignoredFilters = ignoredFilters;
            // Prepended, so the new reel config is applied before the state's existing action
            // runs; LazyAction binds to the parameterless UpdateConfig and builds it when the
            // state is entered.
            _gameStateMachine.WaitAccelerationComplete.EnterAction = new SequenceAction
            (
                new LazyAction(UpdateConfig),
                _gameStateMachine.WaitAccelerationComplete.EnterAction ?? new EmptyIntervalAction(0)
            );
        }
        
        /// <summary>
        /// The work runs inside a FuncIntervalAction, so the response is read when the action
        /// executes. Both branches update the config provider before the engine, which then reads
        /// the provider's ReelsConfig.
        /// </summary>
        public AbstractAction UpdateConfig()
        {
            return new SequenceAction
            (
                new FuncIntervalAction(() =>
                {
                    var sizes = _gameStateMachine.CurrentResponse.SpecialSymbolGroups
                        ?.FirstOrDefault(x => x.Type == "Sizes")?.Positions
                        ?.ToList();
                    
                    if (sizes != null && sizes.Count != 0)
                    {
                        var result = new int[sizes.Count];
                        for (int i = 0; i < sizes.Count; i++)
                        {
                            result[i] = sizes[i].Value;
                            // A size of 0 becomes 2; for example, sizes [0, 5, 3] give heights [2,
                            // 5, 3].
                            if (sizes[i] == 0)
                                result[i] = 2;
                        }
                        
                        _configUpdater.UpdateConfig(result, 0);
                        _reelsEngine.UpdateReelsConfigInMegaways(_configUpdater.ReelsConfig, result,_ignoredFilters);
                    }
                    else
                    {
                        // With no Sizes group, every reel in the current reel config gets height
                        // 2.
                        var result = new int[_reelsEngine.ReelConfig.ReelCount];
                        for (int i = 0; i < _reelsEngine.ReelConfig.ReelCount; i++)
                        {
                            result[i] = 2;
                        }
                        
                        _configUpdater.UpdateConfig(result, 0);
                        _reelsEngine.UpdateReelsConfigInMegaways(_configUpdater.ReelsConfig, result,_ignoredFilters);
                    }
                })
            );
           
        }

        /// <summary>
        /// Same flow for heights given by the caller; the list is read when the action runs, and
        /// null or empty input does nothing.
        /// </summary>
        public AbstractAction UpdateConfig(List<int> reels)
        {
            return new SequenceAction
            (
                new FuncIntervalAction(() =>
                {
                    var result = reels;
                   
                    if (result != null && result.Count != 0)
                    {
                        var results = new int[result.Count];
                        for (int i = 0; i < result.Count; i++)
                        {
                            results[i] = result[i];
                            // Here a 0 becomes 3 rather than 2; for example, [0, 4] gives [3, 4].
                            if (result[i] == 0)
                                results[i] = 3;
                        }

                        _configUpdater.UpdateConfig(results, 0);
                        _reelsEngine.UpdateReelsConfigInMegaways(_configUpdater.ReelsConfig, results,_ignoredFilters);
                    }
                    
                })
            );

        }
    }
}
