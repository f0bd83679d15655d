/*
 * Provides a render system for stopped icons that builds a per-entity IconsInfo. That IconsInfo
 * holds the icon node, drawable position, reel, line and draw index, plus spin flags. It also
 * derives draw orders from the icon's vertical position. Everything else comes from the shared
 * stop-behavior render system.
 */
using System.Collections.Generic;
using Pulse;
using Pulse.Entities;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors.Systems;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using Pulse.Graphics.Batching;
using Pulse.Graphics;
using Pulse.Scene;
using Pulse.Platform;
using ReelEngine.DefaultGame.GameComponents;
using MetroLog;
using Pulse.Graphics.States;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game99
{
	class Game99IconStopBehaviorRenderSystem : IconStopbehaviorRenderSystem
	{
		public Game99IconStopBehaviorRenderSystem(Engine engine, 
			reelengine.GameComponents.EntityCacheHolder entityCacheHolder, 
			IIconsNode iconNode, 
			IIconsNode animIconNode, 
			SceneCache sceneCache,
			AbstractIconStopbehaviorProvider IconStopbehaviorProvider,
			List<string> iconScenes = null)
			:base(engine, entityCacheHolder, iconNode, animIconNode, sceneCache, IconStopbehaviorProvider, iconScenes)
		{

		}

		/// <summary>
		/// IsSingleSpinning and IsStaticIcon are false when the entity lacks the
		/// SingleSpinningIndex or Speed component. An icon counts as static when its speed has a
		/// zero Y.
		/// </summary>
		protected override IconsInfo GetIconInfo(Entity entity)
		{
			IconStopbehaviorDescription iconDescr = entity.Get<IconStopbehaviorDescription>(_IconStopbehaviorDescriptionIndex);
			Node icon = null;
			icon = GetValueNode(iconDescr);
			var lineIndex = entity.Get<int>(_lineIndex);
			var reelIndex = entity.Get<int>(_reelIndex);
			IconsInfo iconInfo = new IconsInfo
			{
				Icon = icon,
				Position = GetDrawablePos(entity),
				LineIndex = lineIndex,
				ReelIndex = reelIndex,
				DrawIndex = entity.Get<int>(_drawIndex),
				IsSingleSpinning = entity.HasComponent<bool>(Engine.GetComponentIndex("SingleSpinningIndex")) && entity.Get<bool>(Engine.GetComponentIndex("SingleSpinningIndex")),
				IsStaticIcon = entity.HasComponent<Vector2D>(Engine.GetComponentIndex("Speed")) && entity.Get<Vector2D>(Engine.GetComponentIndex("Speed")).Y == 0
			};
			if (iconInfo.Icon != null)
			{
				iconInfo.DrawOrder = (int)(iconInfo.Position.Y + 299) + reelIndex + lineIndex;
				iconInfo.Icon.DrawOrder = (int)(iconInfo.Position.Y + 300) + reelIndex + lineIndex;
			}
			return iconInfo;
		}
	}
}
