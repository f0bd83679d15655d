/*
 * Resolves the game, icon nodes, icon model, reels config and icon enumerator from the service
 * container. It creates an entity engine sized to the component name count and wraps it in a
 * MultiSceneReelsEngineWithFollowEntities. The provider keeps the entity engine so it can dispose
 * it on deinitialization.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180.NearMiss;
using Pulse;
using Pulse.Entities;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl.src.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180.EngineComponents
{
	using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
	public class ReelEngineWithFollowEntitiesProvider : GameComponentProvider, ISlotGameEngineProvider
	{
		protected Engine _entityEngine;

		public ReelEngineWithFollowEntitiesProvider(ServiceContainer c, bool useSounds) : base(c)
		{
			var game = c.GetService<ISlotGame>().Game;
			var iconNodeProvider = c.GetService<IIconsNodeProvider>();
			var iconModel = c.GetService<IIconModelProvider>().IconModel;
			var reelsConfig = c.GetService<IReelsConfigProvider>().ReelsConfig;
			var iconEnumerator = c.GetService<IIconsEnumeratorProvider>().IconEnumerator;
			// The entity engine is sized by the number of known component names.
			_entityEngine = new Engine(game, ReelEngine.EntityComponents.ComponentNames.Count);
			Engine = new MultiSceneReelsEngineWithFollowEntities(c, _entityEngine, iconNodeProvider.StaticIconsNode,
				iconNodeProvider.AnimIconsNode, iconModel, reelsConfig, iconEnumerator, useSounds);
		}

		public ReelsEngine Engine { get; }
		/// <summary>
		/// ReelsEngine and GameEngine both return the same instance as Engine.
		/// </summary>
		public ReelsEngine ReelsEngine => Engine;
		public ISlotGameEngine GameEngine => ReelsEngine;

		/// <summary>
		/// The entity engine is disposed once and the field is set to null, so calling Deinitialize
		/// again does nothing.
		/// </summary>
		protected override void Deinitialize()
		{
			if (_entityEngine != null)
			{
				_entityEngine.Dispose();
				_entityEngine = null;
			}
		}
	}
}
