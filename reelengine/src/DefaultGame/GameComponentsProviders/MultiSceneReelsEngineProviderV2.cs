/*
 * Builds a MultiSceneReelsEngineV2 from services already registered in the container and exposes
 * that one instance through Engine, ReelsEngine and GameEngine. The constructor calls the virtual
 * RegisterEngine. RegisterEngine reads the game, icon nodes, icon model, reels config and icon
 * enumerator, creates a Pulse entity engine, and passes these to the reels engine together with
 * the sound flag, icon limits, animated icons and animation name. Deinitialize disposes only the
 * entity engine.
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
	public class MultiSceneReelsEngineProviderV2 : GameComponentProvider, ISlotGameEngineProvider
	{
		/// <summary>
		/// Entity engine owned by this provider; it is protected so an overriding RegisterEngine
		/// can create and store it.
		/// </summary>
		protected Pulse.Entities.Engine _entityEngine;

		public MultiSceneReelsEngineProviderV2(ServiceContainer c, bool useSounds, Dictionary<int, int> iconsLimits = null,
																				List<int> animatedIcons = null, string animName = "") : base(c)
		{
			// An override of RegisterEngine runs here, before a subclass's constructor body, so it
			// cannot use fields that body assigns.
			RegisterEngine(useSounds, iconsLimits, animatedIcons, animName);
		}

		protected virtual void RegisterEngine(bool useSounds, Dictionary<int, int> iconsLimits = null, List<int> animatedIcons = null, string animName = "")
		{
			Game game = Container.GetService<ISlotGame>().Game;
			IIconsNodeProvider iconsNodeProvider = Container.GetService<IIconsNodeProvider>();
			IIconModel iconModel = Container.GetService<IIconModelProvider>().IconModel;
			IReelsConfig config = Container.GetService<IReelsConfigProvider>().ReelsConfig;
			IIconEnumerator iconEnumerator = Container.GetService<IIconsEnumeratorProvider>().IconEnumerator;

			// The entity engine is kept in the field so that Deinitialize can dispose it later.
			_entityEngine = new Pulse.Entities.Engine(game, ComponentNames.Count);

			Engine = new MultiSceneReelsEngineV2(Container, _entityEngine, iconsNodeProvider.StaticIconsNode,
				iconsNodeProvider.AnimIconsNode, iconModel,
				config, iconEnumerator, useSounds, iconsLimits, animatedIcons, animName);

		}

		#region ISlotGameEngineProvider

		///<inheritdoc cref="ISlotGameEngineProvider(p)"/>
		public ReelsEngine Engine { get; protected set; }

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

			// Disposing once and clearing the field makes a second Deinitialize a no-op.
			if (_entityEngine != null)
			{
				_entityEngine.Dispose();
				_entityEngine = null;
			}
		}

		#endregion
	}
}
