/*
 * Replaces icon ids on already-stopped reel entities through
 * Game141HelperComponent.ReplaceEntityId, using the multi-scene reel engine and icon resource
 * provider taken from the service container in the constructor. ReplaceInvisibleEntities refills
 * the extra rows above and below the visible window with ids picked at random from a
 * caller-supplied list. SetBlankIcons puts one blank id at the given stopped positions, keeping
 * any entity whose current drawable id is in the optional ignore list.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141;
using Pulse;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.GameComponents;
using DefaultComponentIndexes = ReelEngine.EntityComponents.ComponentNames;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game160
{
    internal class Game160IconsHelperProvider
    {
        #region FIELDS

        private readonly MultiSceneReelsEngineV2 _reelEngine;

        private readonly reelengine.pcl.src.DefaultGame.GameComponentsProviders.IMultiSceneIconResourceProvider
            _iconResourceProvider;

        /// <summary>
        /// One generator is kept for the object's lifetime, so successive calls keep drawing from
        /// the same random sequence.
        /// </summary>
        private System.Random _random = new System.Random();

        #endregion

        #region CONSTRUCTORS

        public Game160IconsHelperProvider(ServiceContainer container)
        {
            _reelEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngineV2;

            _iconResourceProvider = container.GetService<reelengine.pcl.src.DefaultGame.GameComponentsProviders.IIconResourceProvider>()
                as reelengine.pcl.src.DefaultGame.GameComponentsProviders.IMultiSceneIconResourceProvider;
        }

        #endregion

        #region PUBLIC METHODS

        public void ReplaceInvisibleEntities(List<int> idsToReplace)
        {
            for (var reel = 0; reel < _reelEngine.ReelConfig.ReelCount; reel++)
            {
                // Line runs from -AdditionalUpLines to LineCount + AdditionalBottomLines - 1; with
                // 2 up lines, 3 visible lines and 1 bottom line it walks -2, -1, 0, 1, 2, 3.
                for (var line = -(int)_reelEngine.InternalConfig.AdditionalUpLines;
                    line < (_reelEngine.ReelConfig.LineCount + _reelEngine.InternalConfig.AdditionalBottomLines);
                    line++)
                {
                    // Rows 0..LineCount-1 are the visible window and are left untouched, so only
                    // the off-screen buffer rows get new ids.
                    if (line >= 0 && line < _reelEngine.ReelConfig.LineCount)
                    {
                        continue;
                    }

                    var entities = _reelEngine.GetStopedEntities(reel, line);

                    foreach (var entity in entities)
                    {
                        // Each entity gets its own random pick from idsToReplace, so neighbouring
                        // buffer cells can differ; the list must hold at least one id or the index
                        // lookup throws.
                        Game141HelperComponent.ReplaceEntityId(_reelEngine, _iconResourceProvider, entity,
                            idsToReplace[_random.Next(idsToReplace.Count)]);
                    }
                }
            }
        }

        public void SetBlankIcons(IList<int?> blankIconsPositions, int blankIconId, List<int> ignoreIcons = null)
        {
            foreach (var stopedPosition in blankIconsPositions)
            {
                // A null position is read as 0 by GetValueOrDefault, so it targets whatever cell
                // position 0 maps to.
                var entities = _reelEngine.GetStopedEntities(_reelEngine.GetReelByPosition(stopedPosition.GetValueOrDefault()), _reelEngine.GetLineByPosition(stopedPosition.GetValueOrDefault()));

                foreach (var entity in entities)
                {
                    // The test reads the entity's current drawable id; with a null ignore list
                    // every entity at the position is blanked.
                    if (ignoreIcons == null ||
                        !ignoreIcons.Contains(entity.Get<int>(
                            _reelEngine.EntityEngine.GetComponentIndex(DefaultComponentIndexes.DrawableIndex))))
                        Game141HelperComponent.ReplaceEntityId(_reelEngine, _iconResourceProvider, entity, blankIconId);
                }
            }
        }
        #endregion
    }
}
