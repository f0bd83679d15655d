/*
 * Builds a collapse-reels Megaways reel engine from services already registered in the container
 * and exposes it as both the reels engine and the slot game engine. Deinitialize disposes the
 * entity engine that the reels engine was built on.
 */
using System.Collections.Generic;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;

namespace ReelEngine.DefaultGame.GameComponentsProviders
{
    public class CollapseReelsEngineWithMegawaysProvider : GameComponentProvider, ISlotGameEngineProvider
    {
        /// <summary>
        /// Owned by this provider: it is created in the constructor and disposed in Deinitialize.
        /// </summary>
        private Pulse.Entities.Engine _entityEngine;

        public CollapseReelsEngineWithMegawaysProvider(Pulse.ServiceContainer c, bool useSounds,
            Dictionary<int, int> iconsLimits = null, List<int> animatedIcons = null,
            string animName = "")
            : base(c)
        {
            // These GetService calls expect the slot game, icons node, icon model, reels config
            // and icons enumerator providers to be registered before this provider is constructed.
            var game = c.GetService<reelengine.pcl.ISlotGame>().Game;
            var iconsNodeProvider = c.GetService<ReelEngine.GameComponentsProviders.IIconsNodeProvider>();
            var iconModel = c.GetService<ReelEngine.GameComponentsProviders.IIconModelProvider>().IconModel;
            var reelsConfig = c.GetService<ReelEngine.GameComponentsProviders.IReelsConfigProvider>().ReelsConfig;
            var iconsEnumerator = c.GetService<ReelEngine.GameComponentsProviders.IIconsEnumeratorProvider>().IconEnumerator;
            _entityEngine = new Pulse.Entities.Engine(game, ReelEngine.EntityComponents.ComponentNames.Count);
            Engine = new ReelEngine.GameComponents.CollapseReelsEngineWithMegaways(c, _entityEngine, iconsNodeProvider.StaticIconsNode,
                iconsNodeProvider.AnimIconsNode, iconModel, reelsConfig, iconsEnumerator, useSounds, iconsLimits,
                animatedIcons, animName);
        }

        public ReelEngine.GameComponents.ReelsEngine Engine { get; private set; }

        /// <summary>
        /// ReelsEngine and GameEngine both return the same Engine instance.
        /// </summary>
        public ReelEngine.GameComponents.ReelsEngine ReelsEngine => Engine;

        public ISlotGameEngine GameEngine => ReelsEngine;

        protected override void Deinitialize()
        {
            // The null check and reset make any Deinitialize call after the first do nothing.
            if (_entityEngine != null)
            {
                _entityEngine.Dispose();
                _entityEngine = null;
            }
        }
    }
}
