/*
 * Resets reel icons before the respin round. Every follow-icon entity, every stopped entity
 * outside the visible lines, and every stopped entity whose drawable value is neither 11 nor 1500
 * or above gets icon id 0. The follow-icon holder comes from a filter built once in the
 * constructor and is read again on each call.
 */
using Pulse;
using ReelEngine.GameComponents;
using ReelEngine.Utils;
using Pulse.Entities;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game184.Respins
{
    public class Game198IconsReplacer : IRespinIconsReplacer
    {
        private readonly ServiceContainer _serviceContainer;
        private readonly MultiSceneReelsEngineV2 _reelsEngine;
        private readonly reelengine.pcl.src.DefaultGame.GameComponentsProviders.IMultiSceneIconResourceProvider _iconResourceProvider;
        private readonly Index _followIconIndex;
        private readonly Index _iconIndex;
        private readonly Index _lineIndex;
        private readonly IArrayHolder<Entity> _followEntities;
        private readonly Index _drawableIndex;

        public Game198IconsReplacer(ServiceContainer serviceContainer)
        {
            _serviceContainer = serviceContainer;
            _reelsEngine = (MultiSceneReelsEngineV2) serviceContainer.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine;
            _iconResourceProvider = serviceContainer.GetService<reelengine.pcl.src.DefaultGame.GameComponentsProviders.IIconResourceProvider>() as reelengine.pcl.src.DefaultGame.GameComponentsProviders.IMultiSceneIconResourceProvider;
            _drawableIndex = _reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex");
            _followIconIndex = _reelsEngine.EntityEngine.GetComponentIndex("FollowIcon");
            _iconIndex = _reelsEngine.EntityEngine.GetComponentIndex("IconNode");
            _lineIndex = _reelsEngine.EntityEngine.GetComponentIndex("LineIndex");
            var filter = _reelsEngine.EntityEngine.GetFilterByIndex(_lineIndex, _lineIndex, _followIconIndex);
            _followEntities = _reelsEngine.EntityEngine.GetEntities(filter);
        }

        public void ReplaceNonBonusIcons()
        {
            _followEntities.Array.ForEach((entity) => Game141HelperComponent.ReplaceEntityId(_reelsEngine, _iconResourceProvider, entity, 0));
            for (int i = 0; i < _reelsEngine.InternalConfig.ReelCount; i++)
            {
                for (int j = 0; j < _reelsEngine.InternalConfig.LineCount; j++)
                {
                    // The loop covers the internal lines, including the extra rows above the
                    // visible area. Subtracting AdditionalUpLines maps them to visible line
                    // numbers: with AdditionalUpLines 1, internal row 0 becomes line -1.
                    var line = (int)(j - _reelsEngine.InternalConfig.AdditionalUpLines);
                    foreach (var entity in _reelsEngine.GetReelStopedEntities(i, line, true))
                    {
                        var drawableValue = entity.Get<int>(_drawableIndex);
                        // Entities on rows outside 0 to ReelConfig.LineCount - 1 are replaced
                        // whatever their drawable value.
                        if (line < 0 || line >= _reelsEngine.ReelConfig.LineCount)
                        {
                            Game141HelperComponent.ReplaceEntityId(_reelsEngine, _iconResourceProvider, entity, 0);
                        }
                        // On visible rows, entities with value 11 or at least 1500 keep their
                        // icon; for example, 1499 is replaced and 1500 is kept.
                        if (drawableValue != 11 && drawableValue < 1500)
                        {
                            Game141HelperComponent.ReplaceEntityId(_reelsEngine, _iconResourceProvider, entity, 0);
                        }
                    }
                }
            }
        }
    }
}
