/*
 * Pulls the slot game, icon nodes, icon model, reels config and icon enumerator from the service
 * container, then builds an entity engine and a Game111ReelsEngine on top of them. The one engine
 * is then exposed through three properties for the different provider interfaces. Deinitialize
 * releases only the entity engine.
 */
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game111;

namespace ReelEngine.DefaultGame.GameComponentsProviders
{
    /// <summary>
    /// Builds Game111ReelsEngine without icon limits or animation options.
    /// </summary>
    public class Game111ReelEngineProvider : GameComponentProvider, ISlotGameEngineProvider
    {
        /// <summary>
        /// Owned by this provider. The reels engine built in the constructor receives this same
        /// instance.
        /// </summary>
        protected Pulse.Entities.Engine _entityEngine;

        public Game111ReelEngineProvider(Pulse.ServiceContainer c, bool useSounds)
        : base(c)
        {
            var game = c.GetService<reelengine.pcl.ISlotGame>().Game;
            var iconsNodeProvider = c.GetService<ReelEngine.GameComponentsProviders.IIconsNodeProvider>();
            var iconModel = c.GetService<ReelEngine.GameComponentsProviders.IIconModelProvider>().IconModel;
            var reelsConfig = c.GetService<ReelEngine.GameComponentsProviders.IReelsConfigProvider>().ReelsConfig;
            var iconsEnumerator = c.GetService<ReelEngine.GameComponentsProviders.IIconsEnumeratorProvider>().IconEnumerator;
            // One component slot beyond the shared name count is reserved for this engine.
            _entityEngine = new Pulse.Entities.Engine(game, ReelEngine.EntityComponents.ComponentNames.Count + 1);
            // Both the static and animated icon nodes come from one icons node provider.
            Engine = new Game111ReelsEngine(c, _entityEngine, iconsNodeProvider.StaticIconsNode,
                iconsNodeProvider.AnimIconsNode, iconModel, reelsConfig, iconsEnumerator, useSounds);
        }

        public ReelEngine.GameComponents.ReelsEngine Engine { get; protected set; }

        /// <summary>
        /// Both this property and GameEngine return Engine, so a subclass that sets Engine changes
        /// all three at once.
        /// </summary>
        public ReelEngine.GameComponents.ReelsEngine ReelsEngine => Engine;

        public ISlotGameEngine GameEngine => ReelsEngine;

        /// <summary>
        /// Disposes the owned entity engine once. A repeat call does nothing.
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
