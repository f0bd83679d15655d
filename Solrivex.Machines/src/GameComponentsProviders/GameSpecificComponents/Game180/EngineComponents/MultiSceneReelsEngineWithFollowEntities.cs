/*
 * Builds a reels engine in which every visible cell has a main entity plus two sticky follower
 * entities, one a row above and one a row below. The followers point at the main entity through
 * FollowIcon and FollowDirection. A FollowSystem is added and ordered one slot after the movement
 * system. CreateEntites first preloads icon pools and then builds the entity grid, registering
 * only the main entities in the cache holder. Finally it adds a single entity that carries the
 * ProcessAnimation set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180.NearMiss;
using Pulse;
using Pulse.Actions;
using Pulse.Entities;
using Pulse.Scene;
using ReelEngine.EntitySystems;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180.EngineComponents
{
	public class MultiSceneReelsEngineWithFollowEntities : MultiSceneReelsEngineV2
	{
		public MultiSceneReelsEngineWithFollowEntities(ServiceContainer container, Engine entityEngine, IIconsNode staticIconsNode, IIconsNode animIconsNode, IIconModel iconModel, IReelsConfig reelsConfig, IIconEnumerator iconsEnumerator, bool useSounds, Dictionary<int, int> iconsLimits = null, List<int> animatedIcons = null, string animName = "") : base(container, entityEngine, staticIconsNode, animIconsNode, iconModel, reelsConfig, iconsEnumerator, useSounds, iconsLimits, animatedIcons, animName)
		{
		}

		public FollowSystem FollowSystem { get; private set; }

		protected virtual void SetupComponents(Entity symbol, int line, int reel, int lineIndexPos, int randomPosition, int lineOffset = 0)
		{
			var offset = InternalConfig.ReelsOffset[reel];
			var randomIndex = (uint)(randomPosition - line - 1 + lineOffset);
			var drawableId = _iconsEnumerator.GetInitial(reel, (uint)(line + lineOffset));
			var node = IconResourceProvider.GetStaticIconNodes($"icon_{drawableId}");
			symbol.AddComponent("IconNode", node);
			symbol.AddComponent("DrawableIndex", drawableId);
			symbol.AddComponent("ReelIndex", reel);
			symbol.AddComponent("LineIndex", lineIndexPos);
			symbol.AddComponent("Position", new Vector2D((float)Math.Ceiling(reel * InternalConfig.SymbolSizeByReel[reel].X + offset.X), (lineIndexPos + lineOffset) * InternalConfig.SymbolSizeByReel[reel].Y + offset.Y));

			symbol.AddComponent("EnumerationIndex", randomIndex);
			symbol.AddComponent("Visible", true);
		}

		protected override void CreateSystems()
		{
			base.CreateSystems();
			FollowSystem = new FollowSystem(EntityEngine, EntityCacheHolder, InternalConfig);
			// The update order places this system one step after the movement system's order.
			FollowSystem.UpdateOrder = ReelsEngineSystemUpdateOrders.MovementSystemUpdateOrder + 1;
			FollowSystem.Register();
		}

		protected override void CreateEntites()
		{
			var gameConfig = _container.GetService<IGameConfigProvider>().GameConfig;
			// This uses the shortest spined reel length minus one, or ReelCount × LineCount when
			// no spined reels are configured. For example, lengths 40 and 35 give 34.
			var maxCount = (int)(gameConfig.StaticConfig.SpinedReels.Any()
			    ? (uint) (gameConfig.StaticConfig.SpinedReels.Min(arg => arg.Length) - 1)
			    : InternalConfig.ReelCount * InternalConfig.LineCount);
			// The upper bound is raised to at least LineCount, so vo.Next never gets an upper
			// bound below its lower one.
			var randomPosition = vo.Next((int)InternalConfig.LineCount, Math.Max(maxCount, (int)InternalConfig.LineCount));

			#region LOAD ICONS INIT

			// Every static icon id gets a pool, sized from _iconsLimits when the id is listed
			// there and 5 otherwise.
			for (var i = IconModel.MinStaticIconId; i <= IconModel.MaxStaticIconId; i++)
			{
				if (_iconsLimits!=null && _iconsLimits.ContainsKey(i))
				{
					IconResourceProvider.CheckAndCreate($"icon_{i}",_iconsLimits[i]);
				}
				else
				{
					IconResourceProvider.CheckAndCreate($"icon_{i}", 5);
				}
			}
			#endregion
			for (var reel = 0; reel < InternalConfig.ReelCount; reel++)
			{
				for (var line = 0; line < InternalConfig.LineCount; line++)
				{
					var lineIndexPos = (int)(line-_internalConfig.AdditionalUpLines);
					var entity = new Entity(EntityEngine);
					SetupComponents(entity, line, reel, lineIndexPos, randomPosition);
					entity.AddComponent("SingleSpinningIndex", false);
					entity.Register();
					// Only the main entity goes into the cache holder, while its followers are
					// just registered with the engine.
					EntityCacheHolder.AddEntity(reel, lineIndexPos, false, entity);
					// Followers are created only for rows 0 to ReelConfig.LineCount - 1. Both
					// followers carry SingleSpinningIndex true, with FollowDirection -1 for the
					// one above and +1 for the one below.
					if (lineIndexPos >= 0 && lineIndexPos < ReelConfig.LineCount)
					{
						var entityUp = new Entity(EntityEngine);
						SetupComponents(entityUp, line, reel, lineIndexPos, randomPosition, -1);
						entityUp.AddComponent("FollowIcon", entity);
						entityUp.AddComponent("FollowDirection", -1);
						entityUp.AddComponent("StickyIcon", true);
						entityUp.AddComponent("SingleSpinningIndex", true);
						entityUp.Register();
					}
					if (lineIndexPos >= 0 && lineIndexPos < ReelConfig.LineCount)
					{
						var entityDown = new Entity(EntityEngine);
						SetupComponents(entityDown, line, reel, lineIndexPos, randomPosition, 1);
						entityDown.AddComponent("FollowIcon", entity);
						entityDown.AddComponent("FollowDirection", 1);
						entityDown.AddComponent("StickyIcon", true);
						entityDown.AddComponent("SingleSpinningIndex", true);
						entityDown.Register();
					}
				}
			}

			// A single extra entity holds the ProcessAnimation set.
			var config = new Entity(EntityEngine);
			config.AddComponent("ProcessAnimation", new SetArray<AbstractAction>());
			config.Register();
		}
	}
}
