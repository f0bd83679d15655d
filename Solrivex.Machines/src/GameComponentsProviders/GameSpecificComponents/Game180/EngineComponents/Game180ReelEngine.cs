/*
 * Builds the Game180 reels engine on top of the follow-entity engine. It supplies
 * Game180InternalReelsConfig as its internal config and lists every reel for stop-sound skipping.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180.NearMiss;
using Pulse;
using Pulse.Entities;
using ReelEngine.EntitySystems;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180.EngineComponents
{
	public class Game180ReelEngine : MultiSceneReelsEngineWithFollowEntities
	{
		public Game180ReelEngine(ServiceContainer container, Engine entityEngine, IIconsNode staticIconsNode, IIconsNode animIconsNode, IIconModel iconModel, IReelsConfig reelsConfig, IIconEnumerator iconsEnumerator, bool useSounds, Dictionary<int, int> iconsLimits = null, List<int> animatedIcons = null, string animName = "") : base(container, entityEngine, staticIconsNode, animIconsNode, iconModel, reelsConfig, iconsEnumerator, useSounds, iconsLimits, animatedIcons, animName)
		{
			// This covers every reel index; with 5 reels the list is [0, 1, 2, 3, 4].
			SkipStopSounOnReels = Enumerable.Range(0, (int) ReelConfig.ReelCount).ToList();
		}

		protected override InternalReelsConfig CreateInternalReelsConfig(IReelsConfig config)
		{
			// The config needs the game resources provider to locate the icon holders, so the
			// provider is resolved from the container here.
			return new Game180InternalReelsConfig(config, _container.GetService<IGameResourcesProvider>());
		}

		public Game180NearMissProvider NearMissProvider { get; private set; }
		public Game180AfterBrakingSystem AfterBrakingSystem { get; private set; }
	}
}
