/*
 * Wires the free-fall reels engine into the service container. The constructor reads the slot
 * game, icon nodes, icon model, reels config and icon enumerator from the container, so those
 * services must be registered first. It creates an entity engine sized by ComponentNames.Count and
 * builds a FreeFallReelsEngineWithFollowEntitites on it. That engine is exposed under three
 * properties. Deinitialize disposes the entity engine.
 */
using Solrivex.Machines.Slots.Common.CollapseReelEngine;
using Solrivex.Machines.Slots.FreeFallReelsEngine;
using Pulse;
using Pulse.Entities;
using reelengine.pcl;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.EntityComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using System;
using System.Linq;
using ReelEngine.EntitySystems;

namespace Solrivex.Machines.Slots.Common.CollapseReelEngine
{
    public class FreeFallReelsEngineWithFollowEntititesProvider : GameComponentProvider, ISlotGameEngineProvider
    {
        /// <summary>
        /// ReelsEngine, Engine and GameEngine all return the one engine built in the constructor.
        /// </summary>
        public ReelEngine.GameComponents.ReelsEngine ReelsEngine { get { return Engine; } }
        public ReelEngine.GameComponents.ReelsEngine Engine { get; private set; }

        public ISlotGameEngine GameEngine => ReelsEngine;

        Engine _entityEngine;

        /// <summary>
        /// Each GetService result is used without a null check, so every one of these providers has
        /// to be present.
        /// </summary>
        public FreeFallReelsEngineWithFollowEntititesProvider(ServiceContainer c, bool useSounds = true)
            : base(c)
        {
            ISlotGame game = c.GetService<ISlotGame>();
            IIconsNodeProvider iconsNodeProvider = c.GetService<IIconsNodeProvider>();
            IIconModel iconModel = c.GetService<IIconModelProvider>().IconModel;
            IReelsConfig reelConfig = c.GetService<IReelsConfigProvider>().ReelsConfig;
            IIconEnumerator iconEnumerator = c.GetService<IIconsEnumeratorProvider>().IconEnumerator;

            // The component count passed here sizes the entity engine's component storage.
            _entityEngine = new Engine(game.Game, ComponentNames.Count);

            Engine = new FreeFallReelsEngineWithFollowEntitites(c, _entityEngine,
                iconsNodeProvider.StaticIconsNode,
                iconsNodeProvider.AnimIconsNode,
                iconModel,
                reelConfig,
                iconEnumerator,
                useSounds
            );
        }

        /// <summary>
        /// Disposes the entity engine once; clearing the field makes later calls do nothing. The
        /// Engine property keeps its reference.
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
