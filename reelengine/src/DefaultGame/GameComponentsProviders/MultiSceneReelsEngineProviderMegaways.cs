/*
 * Builds a MultiSceneReelsEngineMegaways directly in the constructor from the game, icon nodes,
 * icon model, reels config and icon enumerator already registered in the container. It exposes
 * that one instance through Engine, ReelsEngine and GameEngine. Nothing here is virtual, so
 * subclasses cannot change how the engine is built. Deinitialize disposes only the entity engine.
 */
using System.Collections.Generic;
using Pulse;
using Pulse.Entities;
using ReelEngine.EntityComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;

namespace ReelEngine.DefaultGame.GameComponentsProviders
{
	///<inheritdoc cref="ISlotGameEngineProvider"/>
	public class MultiSceneReelsEngineProviderMegaways : GameComponentProvider, ISlotGameEngineProvider
	{
		/// <summary>
		/// Entity engine created over the game with ComponentNames.Count and owned by this provider
		/// until deinitialization.
		/// </summary>
		private Pulse.Entities.Engine _entityEngine;

		public MultiSceneReelsEngineProviderMegaways(ServiceContainer c, bool useSounds, Dictionary<int, int> iconsLimits = null,
																				List<int> animatedIcons = null, string animName = "") : base(c)
		{
			// All five services must already be registered, since these lookups happen during
			// construction.
			Game game = c.GetService<ISlotGame>().Game;
			IIconsNodeProvider iconsNodeProvider = c.GetService<IIconsNodeProvider>();
			IIconModel iconModel = c.GetService<IIconModelProvider>().IconModel;
			IReelsConfig config = c.GetService<IReelsConfigProvider>().ReelsConfig;
			IIconEnumerator iconEnumerator = c.GetService<IIconsEnumeratorProvider>().IconEnumerator;

			_entityEngine = new Pulse.Entities.Engine(game, ComponentNames.Count);

			// The sound flag, icon limits, animated icons and animation name go to the engine
			// unchanged, with null and empty defaults.
			Engine = new MultiSceneReelsEngineMegaways(c, _entityEngine, iconsNodeProvider.StaticIconsNode,
																				iconsNodeProvider.AnimIconsNode, iconModel, 
																				config, iconEnumerator, useSounds, iconsLimits, animatedIcons, animName);

		}

		#region ISlotGameEngineProvider

		///<inheritdoc cref="ISlotGameEngineProvider(p)"/>
		public ReelsEngine Engine { get; private set; }

		///<inheritdoc cref="ISlotGameEngineProvider(p)"/>
		public ReelsEngine ReelsEngine
		{
			get { return Engine; }
		}

		///<inheritdoc cref="ISlotGameEngineProvider(p)"/>
		public ISlotGameEngine GameEngine
		{
			get { return ReelsEngine; }
		}

		#endregion

		#region GameComponentProvider

		protected override void Deinitialize()
		{

			// The null check and reset let Deinitialize run again without disposing twice.
			if (_entityEngine != null)
			{
				_entityEngine.Dispose();
				_entityEngine = null;
			}
		}

		#endregion
	}
}
