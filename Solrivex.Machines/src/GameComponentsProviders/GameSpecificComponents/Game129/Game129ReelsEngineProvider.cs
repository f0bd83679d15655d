/*
 * Builds game 129's reels engine. The provider pulls the game, icon nodes, icon model, reels
 * config and icon enumerator from the service container and creates its own entity engine. It
 * wraps all of them in a Game129ReelsEngine, which Engine, ReelsEngine and GameEngine all expose.
 * Deinitialize disposes the entity engine the provider created. A separate calculator places icons
 * in draw-order bands chosen by draw id.
 */
using System;
using System.Collections.Generic;
using Pulse;
using Pulse.Entities;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;
using IIconModelProvider = ReelEngine.GameComponentsProviders.IIconModelProvider;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game129
{
	using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
	public class Game129ReelsEngineProvider : GameComponentProvider, ISlotGameEngineProvider
	{
		private Engine _entityEngine;

		public Game129ReelsEngineProvider(ServiceContainer c, bool useSounds,
			Dictionary<int, int> iconsLimits = null, List<int> animatedIcons = null, string animName = "") : base(c)
		{
			var game = c.GetService<ISlotGame>().Game;
			var iconsProvider = c.GetService<ReelEngine.GameComponentsProviders.IIconsNodeProvider>();
			var iconModel = c.GetService<IIconModelProvider>().IconModel;
			var reelsConfig = c.GetService<IReelsConfigProvider>().ReelsConfig;
			var iconsEnumerator = c.GetService<IIconsEnumeratorProvider>().IconEnumerator;
			// The provider owns this entity engine and releases it in Deinitialize; it is built
			// with the count of entity component names.
			_entityEngine = new Engine(game, ReelEngine.EntityComponents.ComponentNames.Count);

			Engine = new Game129ReelsEngine(c, _entityEngine, iconsProvider.StaticIconsNode, iconsProvider.AnimIconsNode, iconModel,
				reelsConfig, iconsEnumerator, useSounds, iconsLimits, animatedIcons, animName);
		}

		/// <summary>
		/// Set only in the constructor; ReelsEngine and GameEngine return this same instance under
		/// other interface types.
		/// </summary>
		public ReelsEngine Engine { get; private set; }

		public ReelsEngine ReelsEngine => Engine;


		public ISlotGameEngine GameEngine => ReelsEngine;

		protected override void Deinitialize()
		{
			// The null check and reset make a second Deinitialize call a no-op instead of a second
			// Dispose.
			if (_entityEngine != null)
			{
				_entityEngine.Dispose();
				_entityEngine = null;
			}
		}
	}

	/// <summary>
	/// Adds no behaviour; every argument is forwarded unchanged to MultiSceneReelsEngine.
	/// </summary>
	class Game129ReelsEngine : MultiSceneReelsEngine
	{
		public Game129ReelsEngine(ServiceContainer container, Engine entityEngine, IIconsNode staticIconsNode,
			IIconsNode animIconsNode, IIconModel iconModel, IReelsConfig reelsConfig, IIconEnumerator iconsEnumerator,
			bool useSounds, Dictionary<int, int> iconsLimits = null, List<int> animatedIcons = null, string animName = "") :
			base(container, entityEngine, staticIconsNode, animIconsNode, iconModel, reelsConfig, iconsEnumerator, useSounds,
				iconsLimits, animatedIcons, animName)
		{
		}
	}

	class Game129IconDrawOrderCalculator : IconDrawOrderCalculator
	{
		public override int GetIconDrawOrder(Node iconNode, int drawId, int reelIndex, int lineIndex)
		{
			if (lineIndex > 10 || lineIndex < 0) return 0;
			switch (drawId)
			{
				case 13:
				case 14:
				case 15:
				case 17: return 200 + lineIndex + reelIndex;
				case 19: return 50 + lineIndex + reelIndex;
				case 3:
				case 4:
				case 5:
				case 3200:
				case 4200:
				case 5200:
				case 3300:
				case 4300:
				case 5300:
				case 3400:
				case 4400:
				case 5400:
				case 3500:
				case 4500:
				case 5500:
				case 3600:
				case 4600:
				case 5600:
				case 3700:
				case 4700:
				case 5700:
				case 3800:
				case 4800:
				case 5800:
				case 3900:
				case 4900:
				case 5900:
				case 31000:
				case 41000:
				case 51000: return 100 + lineIndex + reelIndex;
				default: return reelIndex + lineIndex;
			}
		}
	}
}
