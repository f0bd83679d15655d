/*
 * Builds the render info for each stop-behaviour icon by overriding the base render system's
 * GetIconInfo. It reads the entity's node, position, line, reel and draw indices, and two flags,
 * then puts any icon that has a node near the top of the draw order.
 */
using System;
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors.Systems;
using Pulse;
using Pulse.Entities;
using Pulse.Scene;
using reelengine.GameComponents;
using ReelEngine.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game108
{
	internal class Game108IconStopbehaviorRenderSystem : IconStopbehaviorRenderSystem
	{
		public Game108IconStopbehaviorRenderSystem(
			Engine engine,
			EntityCacheHolder entityCacheHolder,
			IIconsNode iconNode,
			IIconsNode animIconNode,
			SceneCache sceneCache,
			AbstractIconStopbehaviorProvider IconStopbehaviorProvider,
			List<string> iconScenes = null)
            : base(engine, entityCacheHolder, iconNode, animIconNode, sceneCache, 
                  IconStopbehaviorProvider, iconScenes)
		{

		}

        /// <summary>
        /// A non-null icon is drawn near the top of the draw order. Icons with draw index 1 or -1
        /// sit 100 below int.MaxValue, and all others 200 below, so they always draw above them.
        /// </summary>
        protected override IconsInfo GetIconInfo(Entity entity)
        {
            // The scene node is picked from the entity's stop-behaviour description.
            IconStopbehaviorDescription behorDescr = entity.Get<IconStopbehaviorDescription>(_IconStopbehaviorDescriptionIndex);
            Node node = null;

            node = GetValueNode(behorDescr);

            // Each flag is true only when its component exists and holds the expected value, so an
            // entity with no Speed component counts as not static.
            var info = new IconsInfo
            {
                Icon = node,
                Position = GetDrawablePos(entity),
                LineIndex = entity.Get<int>(_lineIndex),
                ReelIndex = entity.Get<int>(_reelIndex),
                DrawIndex = entity.Get<int>(_drawIndex),
                IsSingleSpinning =
                    entity.HasComponent<bool>(Engine.GetComponentIndex("SingleSpinningIndex")) &&
                    entity.Get<bool>(Engine.GetComponentIndex("SingleSpinningIndex")),
                IsStaticIcon =
                    entity.HasComponent<Vector2D>(Engine.GetComponentIndex("Speed")) &&
                    entity.Get<Vector2D>(Engine.GetComponentIndex("Speed")).Y == 0
            };

            // With a null icon, DrawOrder keeps whatever IconsInfo sets by default.
            if (info.Icon != null)
            {
                // Math.Abs treats -1 like 1, so draw index -1 gets int.MaxValue - 100
                // (2147483547). A draw index of int.MinValue would make Math.Abs throw an
                // OverflowException.
                if (Math.Abs(info.DrawIndex) == 1)
                {
                    info.DrawOrder = int.MaxValue - 100;
                }
                else
                {
					info.DrawOrder = int.MaxValue - 200;
                }
            }
            
            return info;
        }
	}
}
