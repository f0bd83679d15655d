/*
 * Builds the action that swaps every stopped reel icon to icon id 0 when the "small" free-spins
 * round starts. The constructor resolves the reels engine, icon resources and game state machine
 * from the service container once. ReplaceIconsOnBeginRespins reads the current spin response on
 * each call and returns either the replacement action or an empty one.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game190
{
    class Game190IconsReplacer
    {
        private readonly MultiSceneReelsEngineV2 _reelsEngine;
        private readonly Index _iconNodeIndex;
        private readonly IMultiSceneIconResourceProvider _iconResourceProvider;
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        public Game190IconsReplacer(ServiceContainer serviceContainer)
        {
            // The cast throws InvalidCastException if the engine is not a MultiSceneReelsEngineV2,
            // while the as on the icon provider gives null instead.
            _reelsEngine = (MultiSceneReelsEngineV2)serviceContainer.GetService<ISlotGameEngineProvider>().GameEngine;
            _iconNodeIndex = _reelsEngine.EntityEngine.GetComponentIndex("IconNode");
            _iconResourceProvider = serviceContainer.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            _gameStateMachine = serviceContainer.GetService<IGameStateMachineProvider>().GameStateMachine;
        }


        public AbstractAction ReplaceIconsOnBeginRespins()
        {
            // All three checks must hold. Any other response, including a "small" round whose
            // event is not "started", gets an empty action.
            if (_gameStateMachine.CurrentResponse.IsFreeSpins &&
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "small" &&
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started")
            {
                // The loops run when the returned action executes, not when it is built, so they
                // see the reels as they stand at that moment.
                return new FuncIntervalAction(()=>
                {
                    for (int reelNumber = 0; reelNumber < _reelsEngine.InternalConfig.ReelCount; reelNumber++)
                    {
                        for (int lineNumber = 0; lineNumber < _reelsEngine.InternalConfig.LineCount; lineNumber++)
                        {
                            // Rows are shifted by AdditionalUpLines: with LineCount 5 and
                            // AdditionalUpLines 1, lineNumber 0..4 becomes rows -1..3.
                            int correctedLinenumber = lineNumber - (int)_reelsEngine.InternalConfig.AdditionalUpLines;
                            var entity = _reelsEngine.GetReelStopedEntities(reelNumber, correctedLinenumber, false).FirstOrDefault();
                            // A cell with no stopped entity is skipped and does not stop the pass.
                            if (entity == null)
                            {
                                continue;
                            }
                            Game141HelperComponent.ReplaceEntityId(_reelsEngine, _iconResourceProvider, entity, 0);                            
                        }
                    }
                });                
            }
            return new EmptyIntervalAction();
        }
        
    }
}
