/*
 * Creates an entity engine and a FreeFallReelsEngine from the game, icon nodes, icon model, reels
 * config and icon enumerator found in the service container. It exposes that reels engine through
 * ReelsEngine, Engine and GameEngine. The entity engine is disposed when the provider is
 * deinitialized.
 */
using Solrivex.Machines.Slots.FreeFallReelsEngine;
using Pulse;
using Pulse.Entities;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.EntityComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.FreeFallGameComponentProviders
{
	public class FreeFallReelEngineProvider : GameComponentProvider, ISlotGameEngineProvider
	{
        private Engine _entityEngine;

        public ReelEngine.GameComponents.ReelsEngine ReelsEngine => Engine;
		public ReelEngine.GameComponents.ReelsEngine Engine { get; private set; }
        public ISlotGameEngine GameEngine => ReelsEngine;

		public FreeFallReelEngineProvider(ServiceContainer c) : base(c)
		{
			var game = c.GetService<ISlotGame>().Game;
            var iconsNode = c.GetService<IIconsNodeProvider>();
            var iconModel = c.GetService<IIconModelProvider>().IconModel;
            var reelsConfig = c.GetService<IReelsConfigProvider>().ReelsConfig;
            var iconEnumerator = c.GetService<IIconsEnumeratorProvider>().IconEnumerator;

            // The entity engine is sized to ComponentNames.Count components.
            _entityEngine = new Engine(game, ComponentNames.Count);
            Engine = new FreeFallReelsEngine.FreeFallReelsEngine(c,
                                                                 _entityEngine,
                                                                 iconsNode.StaticIconsNode,
                                                                 iconsNode.AnimIconsNode,
                                                                 iconModel,
                                                                 reelsConfig,
                                                                 iconEnumerator,
                                                                 true);

		}

        /// <summary>
        /// Clearing the field after disposal makes a later call do nothing.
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
