/*
 * Changes reel icon ids around respins on a multi-scene reel engine. The constructor takes the
 * engine, icon resources, state machine, icon enumerator and game config from the service
 * container. It then hooks two state-machine entries. Entering BeginRespin sets a custom replace
 * id on the enumerator. Entering EndShortWinLines, on a group's last started spin or when no group
 * exists, restores the default replace id, applies the optional "staticConfig" reel layout and
 * gives every stopped entity above or below the visible rows a random id from 8, 9, 10 and 11.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common.Popups;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141;
using Pulse.Scene;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using System;
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game99;
using MetroLog;
using Pulse;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Fsm;
using ReelEngine.Actions.Infra;
using ReelEngine.GameStateMachine;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game161
{
    class Game161IconsHelperProvider
    {
        private readonly MultiSceneReelsEngineV2 _reelEngine;
        private readonly IMultiSceneIconResourceProvider _iconResourceProvider;
        private readonly ExtendedGameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly LongStoppingIconEnumerator _iconEnumerator;
        private readonly Random _random = new Random();
        private IGameConfigProvider _gameConfigProvider;

        /// <summary>
        /// Each service is cast with as, so the engine must be a MultiSceneReelsEngineV2 whose
        /// enumerator is a LongStoppingIconEnumerator, and the state machine an
        /// ExtendedGameStateMachine&lt;ISpinResponse&gt;; otherwise a field is null and the next
        /// line that dereferences it throws.
        /// </summary>
        public Game161IconsHelperProvider(ServiceContainer container)
        {
            _reelEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngineV2;
            _iconResourceProvider = container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine as ExtendedGameStateMachine<ISpinResponse>;
            _iconEnumerator = _reelEngine.IconsEnumerator as LongStoppingIconEnumerator;
            _gameConfigProvider = container.GetService<IGameConfigProvider>();

            // RespinExited is bound to entering EndShortWinLines, so it runs on every such entry
            // and its own guards decide whether anything changes.
            _gameStateMachine.BeginRespin.Entered += RespinEntered;
            _gameStateMachine.EndShortWinLines.Entered += RespinExited;
        }

        protected void RespinEntered()
        {
            _iconEnumerator.SetCustomReplaceId(12);
        }

        protected void RespinExited()
        {
            InternalMultiSpinGroup internalMultiSpinGroup = _gameStateMachine.CurrentResponse.AdditionalData as InternalMultiSpinGroup;
            // Goes on only at the last spin of a group: with 3 groups it continues when
            // SpinCounter is 2 and returns at 0 or 1. A null group skips this guard and the next
            // one.
            if (internalMultiSpinGroup != null &&
                internalMultiSpinGroup.Groups != null &&
                internalMultiSpinGroup.SpinCounter != internalMultiSpinGroup.Groups.Count - 1) return;
            if (internalMultiSpinGroup != null && !internalMultiSpinGroup.SpinsStarted) return;
            
            _iconEnumerator.ResetReplaceIdToDefault();
            int[][] fakeConfig = _gameConfigProvider.GameConfig.GetFakeConfig("staticConfig");
            if (fakeConfig != null)
                _iconEnumerator.SetSpinedReels(fakeConfig);

            ReplaceInvisibleEntities(new List<int> {8, 9, 10, 11});
        }

        public void ReplaceInvisibleEntities(List<int> idsToReplace)
        {
            for (int reelIndex = 0; reelIndex < _reelEngine.ReelConfig.ReelCount; reelIndex++)
            {
                // Visits the rows outside the visible window: with 1 extra line above, 3 visible
                // lines and 1 below, indices -1 to 3 are walked and only -1 and 3 are processed.
                for (int lineIndex = -(int) _reelEngine.InternalConfig.AdditionalUpLines;
                    lineIndex < _reelEngine.ReelConfig.LineCount + _reelEngine.InternalConfig.AdditionalBottomLines;
                    lineIndex++)
                {
                    if (lineIndex >= 0 && lineIndex < _reelEngine.ReelConfig.LineCount)
                    {
                        continue;
                    }
                    List<Entity> stopedEntities = _reelEngine.GetStopedEntities(reelIndex, lineIndex, true);
                    foreach (Entity entity in stopedEntities)
                    {
                        // Each entity draws its own id, so neighbours can differ. idsToReplace
                        // must hold at least one id, because Random.Next(0) returns 0 and indexing
                        // an empty list throws.
                        Game141HelperComponent.ReplaceEntityId(_reelEngine, _iconResourceProvider, entity, idsToReplace[_random.Next(idsToReplace.Count)]);
                    }
                }
            }
        }
    }
}
