/*
 * Rewrites icon ids on stopped reel entities through Game141HelperComponent.ReplaceEntityId.
 * ReplaceInvisibleEntities walks only the extra rows above and below the visible window and gives
 * each entity an id chosen at random from a supplied list. SetBlankIcons replaces the entities at
 * the given positions with one blank id and leaves those whose drawable index is on an ignore
 * list. Both methods use the reel engine and icon resource provider resolved in the constructor.
 */
using System;
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Pulse;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game158
{
    internal class Game158IconsHelperProvider
    {
        private readonly MultiSceneReelsEngineV2 _reelEngine;
        private readonly ServiceContainer _container;
        private readonly IMultiSceneIconResourceProvider _iconResourceProvider;

        private Random _random = new Random();
        public Game158IconsHelperProvider(ServiceContainer container)
        {
            _container = container;
            // Both lookups use `as`, so a service of another concrete type leaves the field null.
            _reelEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngineV2;
            _iconResourceProvider = container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
        }

        public void ReplaceInvisibleEntities(List<int> idsToReplace)
        {
            for (var reel = 0; reel < _reelEngine.ReelConfig.ReelCount; reel++)
            {
                // The rows run from -AdditionalUpLines up to LineCount + AdditionalBottomLines -
                // 1. For example, with LineCount 3, one up line and two bottom lines, the rows
                // visited are -1, 3 and 4.
                for (var line =
                    -(int)_reelEngine.InternalConfig.AdditionalUpLines;
                    line < _reelEngine.ReelConfig.LineCount + _reelEngine.InternalConfig.AdditionalBottomLines;
                    line++)
                {
                    if (line >= 0 && line < _reelEngine.ReelConfig.LineCount)
                    {
                        continue;
                    }

                    var entities = _reelEngine.GetStopedEntities(reel, line, true);

                    foreach (var entity in entities)
                    {
                        // A separate random id is drawn for each entity. idsToReplace must be
                        // non-empty, or indexing it fails.
                        Game141HelperComponent.ReplaceEntityId(_reelEngine,_iconResourceProvider, entity, idsToReplace[_random.Next(idsToReplace.Count)]);
                    }
                }
            }
        }
        
        public void SetBlankIcons(IList<int?> blankIconsPositions, int blankIconId, List<int> ignoreIcons = null)
        {
            // A null position is treated as position 0 and mapped to its reel and line.
            foreach (var position in blankIconsPositions)
            {
                var entities =
                    _reelEngine.GetStopedEntities(_reelEngine.GetReelByPosition(position.GetValueOrDefault()),
                        _reelEngine.GetLineByPosition(position.GetValueOrDefault()), true);
                foreach (var entity in entities)
                {
                    // A null ignoreIcons list replaces every entity at the position.
                    if (ignoreIcons == null || !ignoreIcons.Contains(entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"))))
                        Game141HelperComponent.ReplaceEntityId(_reelEngine, _iconResourceProvider, entity, blankIconId);
                }
            }
        }
    }
}
