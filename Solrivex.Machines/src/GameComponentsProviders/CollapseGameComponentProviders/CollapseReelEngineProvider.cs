/*
 * Builds the reel engine for the collapse game variant. The constructor reads the running game and
 * the icon node, icon model, reels config and icon enumerator providers from the service
 * container. It then creates an entity Engine and passes all of them to a CollapseReelsEngine.
 * That engine is exposed both as Engine and, through ReelsEngine, as GameEngine. The entity engine
 * is created and owned here, and it is disposed in Deinitialize.
 */
using Pulse;
using Pulse.Entities;
using ReelEngine.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using Solrivex.Machines.Slots.Common.CollapseReelEngine;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.CollapseGameComponentProviders
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    /// <summary>
    /// We need all time to resolve <see cref="ReelsEngine"/> as <see cref="ISlotGameEngine"/>
    /// But with customized things
    /// </summary>
    public class CollapseReelEngineProvider : GameComponentProvider, ISlotGameEngineProvider
    {
        /// <summary>
        /// We dont need this!
        /// Need it only to show name!!!!!
        /// </summary>
        public ReelsEngine ReelsEngine => Engine;

        public ReelsEngine Engine { get; private set; }

        public ISlotGameEngine GameEngine => ReelsEngine;

        /// <summary>
        /// This field is kept only so that Deinitialize can dispose it. The same instance is handed
        /// to CollapseReelsEngine, so disposing it affects the engine behind Engine as well.
        /// </summary>
        private Engine _entityEngine;

        public CollapseReelEngineProvider(ServiceContainer c) : base(c)
        {
            // Every lookup runs inside the constructor, so all five services must already be
            // registered in the container when this provider is built.
            var game = c.GetService<reelengine.pcl.ISlotGame>().Game;

            var iconsNodeProvider = c.GetService<IIconsNodeProvider>();
            var iconModelProvider = c.GetService<IIconModelProvider>();
            var reelsConfigProvider = c.GetService<IReelsConfigProvider>();
            var iconEnumeratorProvider = c.GetService<IIconsEnumeratorProvider>();

            var iconEnumerator = iconEnumeratorProvider.IconEnumerator;

            _entityEngine = new Engine(game, ReelEngine.EntityComponents.ComponentNames.Count);
            Engine = new CollapseReelsEngine(
                c,
                _entityEngine,
                iconsNodeProvider.StaticIconsNode,
                iconsNodeProvider.AnimIconsNode,
                iconModelProvider.IconModel,
                reelsConfigProvider.ReelsConfig,
                iconEnumerator,
                true
            );
        }

        protected override void Deinitialize()
        {
            // The null check followed by the reset makes a repeated Deinitialize call do nothing.
            if (_entityEngine != null)
            {
                _entityEngine.Dispose();
                _entityEngine = null;
            }
        }
    }
}
