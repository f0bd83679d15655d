/*
 * Creates and owns the entity engine and this game's reels engine. The constructor resolves the
 * game, icon nodes, icon model, reels config and icon enumerator from the container at once, so
 * those services must already be registered. Engine, ReelsEngine and GameEngine all return the
 * same reels engine object. Deinitialize releases only the entity engine.
 */
using Pulse;
using Pulse.Entities;

using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;
using reelengine.pcl.src.GameComponents;
using ReelEngine.EntityComponents;

using reelengine.pcl;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game155
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    /// <summary>
    /// Builds the entity engine and the game's reels engine, and disposes of the entity engine on
    /// deinitialize.
    /// </summary>
    public class Game155ReelEngineProvider : GameComponentProvider, ISlotGameEngineProvider
    {
        protected Engine _entityEngine;

        public ReelsEngine Engine { get; protected set; }

        /// <summary>
        /// ReelsEngine and GameEngine hold no state of their own and both read Engine, so assigning
        /// Engine changes what all three return.
        /// </summary>
        public ReelsEngine ReelsEngine
        {
            get
            {
                return this.Engine;
            }
        }

        public ISlotGameEngine GameEngine
        {
            get
            {
                return this.ReelsEngine;
            }
        }

        public Game155ReelEngineProvider(ServiceContainer c, bool useSounds) : base(c)
        {
            var game = c.GetService<ISlotGame>().Game;
            var iconsNodeProvider = c.GetService<IIconsNodeProvider>();
            IIconModel iconModel = c.GetService<IIconModelProvider>().IconModel;
            IReelsConfig reelsConfig = c.GetService<IReelsConfigProvider>().ReelsConfig;
            IIconEnumerator iconsEnumerator = c.GetService<IIconsEnumeratorProvider>().IconEnumerator;

            // One component slot more than ComponentNames.Count is reserved.
            _entityEngine = new Engine(game, ComponentNames.Count + 1);

            // The reels engine is built on the entity engine created above, so that engine must
            // exist before this line runs.
            this.Engine = new Game155ReelsEngine(c, _entityEngine, iconsNodeProvider.StaticIconsNode,
                                                     iconsNodeProvider.AnimIconsNode, iconModel, reelsConfig, iconsEnumerator, useSounds);
        }

        /// <summary>
        /// The entity engine is disposed here while Engine stays assigned.
        /// </summary>
        protected override void Deinitialize()
        {
            // Setting the entity engine to null afterwards makes a second deinitialize do nothing.
            if (_entityEngine != null)
            {
                _entityEngine.Dispose();
                _entityEngine = null;
            }
        }
    }
}
