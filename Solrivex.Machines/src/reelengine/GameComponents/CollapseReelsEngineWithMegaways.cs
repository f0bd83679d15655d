/*
 * Runs a collapsing reel set whose visible height can differ per reel. On entity creation each
 * reel gets a random line count from 3 to 6. The reels config provider is then updated to that
 * layout, existing positions are rescaled, and one icon entity per internal line is created and
 * registered in the entity cache. During play, icons leaving the grid are parked in stacks above
 * their reel, and MoveEntityTo drops icons to new lines and marks those cells unstable.
 * SlotCollapsed reports when every visible cell is stable again. StablePositions, the icon
 * enumerator and the command system come from the base engine.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common.CollapseReelsEngineWithMegaways;
using Solrivex.Machines.Slots.FreeFallReelsEngine.Systems;
using Pulse;
using Pulse.Actions;
using Pulse.Entities;
using ReelEngine.EntityComponents;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using Index = Pulse.Entities.Index;

namespace ReelEngine.GameComponents
{
	public class CollapseReelsEngineWithMegaways : MultiSceneReelsEngineV2
	{
		/// <summary>
		/// Receives the new internal config, together with the braking, portal and check-icon
		/// systems, in UpdateReelsConfigInMegaways.
		/// </summary>
		protected FreeFallBeforBrakingSystemV2 FreeFallBrakingSystem;
		protected Index _iconNodeIndex;
		protected Index _drawIndex;
		/// <summary>
		/// One list per reel of icons parked above the grid by HideAnimEntity; the list length sets
		/// how high the next one is parked.
		/// </summary>
		public List<Entity>[] HiddenAnimationEntities;
		/// <summary>
		/// Per-reel stacks for HideSoundEntity, counted separately from HiddenAnimationEntities.
		/// </summary>
		public List<Entity>[] HiddenSoundEntities;

		private readonly Index _reelIndex;
		private readonly Index _lineIndex;
		private readonly Index _positionIndex;
		readonly Index _toRemoveIndex;
		MegawaySizeStorage _sizeStorage;
		/// <summary>
		/// Resolved from the container on first read and cached after that.
		/// </summary>
		private MegawaySizeStorage SizeStorage
		{
			get
			{
				if (_sizeStorage == null)
				{
					_sizeStorage = _container.GetService<MegawaySizeStorage>();
				}
				return _sizeStorage;
			}
		}
		private readonly Random _random = new Random();
		public CollapseReelsEngineWithMegaways(ServiceContainer container, Engine entityEngine, IIconsNode staticIconsNode, IIconsNode animIconsNode, IIconModel iconModel,
			IReelsConfig reelsConfig, IIconEnumerator iconsEnumerator, bool useSounds, Dictionary<int, int> iconsLimits = null, List<int> animatedIcons = null, string animName = "")
			: base(container, entityEngine, staticIconsNode, animIconsNode, iconModel, reelsConfig, iconsEnumerator, useSounds, null, null)
		{
			// Uses InternalConfig.ReelCount, so InternalConfig must already be available when this
			// constructor body runs.
			InitHiddenEntities();
			_drawIndex = EntityEngine.GetComponentIndex("DrawableIndex");
			_iconNodeIndex = EntityEngine.GetComponentIndex("IconNode");
			_reelIndex = entityEngine.GetComponentIndex("ReelIndex");
			_lineIndex = entityEngine.GetComponentIndex("LineIndex");
			_positionIndex = entityEngine.GetComponentIndex("Position");
			_toRemoveIndex = entityEngine.GetComponentIndex("ToRemoveIndex");
		}
		/// <summary>
		/// Replaces the base internal config with the Megaways variant; UpdateReelsConfigInMegaways
		/// builds the same type directly.
		/// </summary>
		protected override InternalReelsConfig CreateInternalReelsConfig(IReelsConfig config)
		{
			return new InternalReelsConfigMegaways(config);
		}

		/// <summary>
		/// Switches the engine to a new reel layout. It keeps an entity with a Position when, for
		/// at least one name in ignoredFilters, the entity lacks that component. With one filter,
		/// entities carrying that component are left alone; with an empty list, no entity is
		/// touched. Parked animation entities are skipped too. A kept entity is rescaled when its
		/// reel's old line count (slot height over symbol height, rounded) differs from
		/// linesInReel; its Y is scaled from the old symbol height to the new one. The config is
		/// then swapped and pushed to the four dependent systems.
		/// </summary>
		public virtual void UpdateReelsConfigInMegaways(IReelsConfig config, int[] linesInReel, List<string> ignoredFilters)
		{
			var posFilter = EntityEngine.GetFilterByIndex(EntityEngine.GetComponentIndex("Position"));
			List<Entity> entities = EntityEngine.GetEntities(posFilter).Array.Where(e => ignoredFilters.Any(f => !e.HasComponent<bool>(EntityEngine.GetComponentIndex(f)))).ToList();
			foreach (var entity in entities)
			{
				if(HiddenAnimationEntities != null && HiddenAnimationEntities.Any(l => l.Contains(entity)))
				{
					continue;
				}
				Vector2D pos = entity.Get<Vector2D>(EntityEngine.GetComponentIndex("Position"));
				var reelIndex = entity.Get<int>(EntityEngine.GetComponentIndex("ReelIndex"));
				// Example: slot height 600 over symbol height 100 gives 6 lines. If linesInReel
				// says 4 and the new symbol height is 150, a Y of 200 becomes 200 / 100 * 150 =
				// 300, and X is kept.
				if (Math.Abs(Math.Round(_reelsConfig.SlotSizeByReel[reelIndex].Y / _reelsConfig.SymbolSizeByReel[reelIndex].Y) - linesInReel[reelIndex]) != 0)
					pos = new Vector2D(pos.X, pos.Y / _reelsConfig.SymbolSizeByReel[reelIndex].Y * config.SymbolSizeByReel[reelIndex].Y);
				entity.Set<Vector2D>(EntityEngine.GetComponentIndex("Position"), pos);
			}

			// The old _reelsConfig supplies the ratio above, so it is replaced only after all
			// positions are rescaled.
			_reelsConfig = config;
			_internalConfig = new InternalReelsConfigMegaways(_reelsConfig);
			FreeFallBrakingSystem.UpdateConfig(_internalConfig);
			BeforeBrakingSystem.UpdateConfig(_internalConfig);
			Portal.UpdateConfig(_internalConfig);
			CheckIcon.UpdateConfig(_internalConfig);
		}

		/// <summary>
		/// Order matters here: the random layout is pushed to the config provider and applied
		/// before any icon is placed, so the loops below run on the Megaways internal config for
		/// that layout.
		/// </summary>
		protected override void CreateEntites()
		{
			// Requires the registered reels config provider to be a MegawaysReelsConfigProvider;
			// otherwise provider is null and the UpdateConfig call throws.
			var provider = _container.GetService<ReelEngine.GameComponentsProviders.IReelsConfigProvider>() as MegawaysReelsConfigProvider;
			initialLinesInReel = new int[ReelConfig.ReelCount];
			for (var reel = 0; reel < ReelConfig.ReelCount; reel++)
			{
				// Random.Next excludes its upper bound, so each reel gets 3, 4, 5 or 6 lines.
				initialLinesInReel[reel] = _random.Next(3, 7);
			}
			provider.UpdateConfig(initialLinesInReel, 0);
			UpdateReelsConfigInMegaways(provider.ReelsConfig, initialLinesInReel, new List<string>() { "StikyMovingWildMarker" });
			var gameConfig = _container.GetService<ReelEngine.GameComponentsProviders.IGameConfigProvider>().GameConfig;
			// With spun reels in the static config, this is the shortest strip length minus one;
			// otherwise it is the full grid size.
			var allStaticReels = gameConfig.StaticConfig.SpinedReels.Any()
							? gameConfig.StaticConfig.SpinedReels.Min(arg => arg.Length) - 1
							: (int)(_internalConfig.ReelCount * _internalConfig.LineCount);
			// delta is at least LineCount, and when allStaticReels is not above LineCount, Next
			// returns exactly LineCount. Example: LineCount 8 and a shortest strip of 30 give
			// allStaticReels 29 and a delta from 8 to 28.
			var delta = _random.Next((int)_internalConfig.LineCount, Math.Max(allStaticReels, (int)_internalConfig.LineCount));
			for (var iconId = IconModel.MinStaticIconId; iconId <= IconModel.MaxStaticIconId; iconId++)
			{
				// Each static icon gets a node pool sized from _iconsLimits when it is listed
				// there, and 5 otherwise.
				if (_iconsLimits != null && _iconsLimits.ContainsKey(iconId))
				{
					IconResourceProvider.CheckAndCreate(string.Format("icon_{0}", iconId), _iconsLimits[iconId]);
				} else
				{
					IconResourceProvider.CheckAndCreate(string.Format("icon_{0}", iconId), 5);
				}
			}


			for (var reel = 0; reel < _internalConfig.ReelCount; reel++)
			{
				var offset = _internalConfig.ReelsOffset[reel];

				// The fake no-win strip set is chosen by the reel's line count, for example the
				// key "staticConfig5" for a five-line reel.
				var initialReels = gameConfig.GetFakeNoWinReels("staticConfig" + initialLinesInReel[reel].ToString());
				for (var line = 0; line < _internalConfig.LineCount; line++)
				{
					var entity = new Entity(EntityEngine);
					var lineIndex = (int)(line - _internalConfig.AdditionalUpLines);
					entity.AddComponent<Vector2D>("Position", new Vector2D((float)Math.Ceiling(reel * _internalConfig.SymbolSizeByReel[reel].X + offset.X),
						lineIndex * _internalConfig.SymbolSizeByReel[reel].Y + offset.Y));


					// Since delta >= LineCount > line, delta - line - 1 is never negative and the
					// uint cast does not wrap; lower lines get smaller indexes.
					var enumeratorIndex = (uint)(delta - line - 1);
					_iconsEnumerator.SetInitialReels(initialReels);
					// The icon is looked up by the internal line, not by the shifted lineIndex.
					var id = _iconsEnumerator.GetInitial(reel, (uint)line);
					var node = IconResourceProvider.GetStaticIconNodes(string.Format("icon_{0}", id));
					entity.AddComponent<Pulse.Scene.Node>("IconNode", node);
					entity.AddComponent<int>("DrawableIndex", id);
					entity.AddComponent<int>("ReelIndex", reel);
					entity.AddComponent<int>("LineIndex", lineIndex);
					entity.AddComponent<uint>("EnumerationIndex", enumeratorIndex);
					entity.AddComponent<bool>("Visible", true);
					entity.AddComponent<bool>("SingleSpinningIndex", false);
					entity.Register();
					// Cached under the shifted lineIndex, matching the LineIndex component.
					EntityCacheHolder.AddEntity(reel, lineIndex, false, entity);
				}
			}

			// A separate entity carries the set of running animation actions.
			var controllEntity = new Entity(EntityEngine);
			controllEntity.AddComponent<Pulse.SetArray<AbstractAction>>("ProcessAnimation", new SetArray<AbstractAction>());
			controllEntity.Register();
		}

		/// <summary>
		/// Parks an icon in a stack above its reel. An icon marked ToRemoveIndex is not added to
		/// the list, so it takes the slot of the last parked icon instead of a new one. Example:
		/// with reel offset Y 300, slot height 600 and symbol height 100, the first parked icon
		/// goes to 300 - 300 - 100 = -100 with line -1, and the second to -200 with line -2.
		/// </summary>
		public void HideAnimEntity(Entity entity)
		{
			var reel = entity.Get<int>(EntityEngine.GetComponentIndex("ReelIndex"));
			var pos = entity.Get<Vector2D>(_positionIndex);
			if (!entity.HasComponent<bool>(_toRemoveIndex)) HiddenAnimationEntities[reel].Add(entity);
			entity.AddComponent<bool>("FreeFallingIcon", true);
			pos.Y = InternalConfig.OffsetByReel[reel].Y - ReelConfig.SlotSizeByReel[reel].Y / 2 - ReelConfig.SymbolSizeByReel[reel].Y * HiddenAnimationEntities[reel].Count;
			entity.Set<Vector2D>(_positionIndex, pos);
			entity.Set<int>(_lineIndex, -HiddenAnimationEntities[reel].Count);
		}

		/// <summary>
		/// Parks an icon above its reel like HideAnimEntity. The position and line are computed
		/// from the count of HiddenSoundEntities.
		/// </summary>
		public void HideSoundEntity(Entity entity)
		{
			var reel = entity.Get<int>(EntityEngine.GetComponentIndex("ReelIndex"));
			var pos = entity.Get<Vector2D>(_positionIndex);
			// Uses its own counter, so a sound-parked icon and an animation-parked icon on the
			// same reel can get the same position and line.
			if (!entity.HasComponent<bool>(_toRemoveIndex)) HiddenSoundEntities[reel].Add(entity);
			entity.AddComponent<bool>("FreeFallingIcon", true);
			pos.Y = InternalConfig.OffsetByReel[reel].Y - ReelConfig.SlotSizeByReel[reel].Y / 2 - ReelConfig.SymbolSizeByReel[reel].Y * HiddenSoundEntities[reel].Count;
			entity.Set<Vector2D>(_positionIndex, pos);
			entity.Set<int>(_lineIndex, -HiddenSoundEntities[reel].Count);
		}

		public virtual void MoveEntityTo(Entity entity, int toLine, Vector2D speed, int duration, Func<float, float, float, float> easing)
		{
			var line = entity.Get<int>(_lineIndex);
			if (line >= 0 && line < ReelConfig.LineCount)
			{
				StablePositions[entity.Get<int>(_reelIndex)][line] = false;
			}
			if (toLine >= 0 && toLine < ReelConfig.LineCount)
			{
				StablePositions[entity.Get<int>(_reelIndex)][toLine] = false;
			}
			Vector2D pos = entity.Get<Vector2D>(_positionIndex);
			entity.Set<int>(_lineIndex, toLine);

			entity.AddComponent<BrakingCalculationInfo>("BrakingCalculationInfo", new BrakingCalculationInfo(pos, CalculateSpeed(speed)));
			entity.AddComponent<bool>("FreeFallingIcon", true);
			CommandSystem.AccelerateEntity(entity, new Vector2D(0, 0), CalculateSpeed(speed), duration, easing);
		}

		/// <summary>
		/// Records the win index on the enumerator before the command system stops the icon at that
		/// cell.
		/// </summary>
		public void StopEntity(int reel, int line, int winIndex)
		{
			IconsEnumerator.SetWinIndex(reel, line, winIndex);
			CommandSystem.StopEntity(reel, line);
		}

		/// <summary>
		/// True only when every cell of every reel is stable; with no reels it is also true.
		/// </summary>
		public bool SlotCollapsed()
		{
			return StablePositions.All(it => it.All(p => p));
		}


		/// <summary>
		/// Builds one empty list per reel for both stacks; calling it again drops every parked
		/// entry.
		/// </summary>
		public void InitHiddenEntities()
		{
			HiddenAnimationEntities = new List<Entity>[InternalConfig.ReelCount];
			for (var i = 0; i < InternalConfig.ReelCount; ++i)
			{
				HiddenAnimationEntities[i] = new List<Entity>();
			}

			HiddenSoundEntities = new List<Entity>[InternalConfig.ReelCount];
			for (var i = 0; i < InternalConfig.ReelCount; ++i)
			{
				HiddenSoundEntities[i] = new List<Entity>();
			}
		}

		/// <summary>
		/// Line count chosen for each reel in CreateEntites; null until then.
		/// </summary>
		public int[] initialLinesInReel;
	}
}
