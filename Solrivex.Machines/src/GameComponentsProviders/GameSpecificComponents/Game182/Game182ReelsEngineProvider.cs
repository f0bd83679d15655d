/*
 * Builds the Game182 reels engine at construction and exposes it to other components through
 * ISlotGameEngineProvider. RegisterEngine reads the game, icon nodes, icon model, reels config and
 * icon enumerator from the service container, creates a fresh entity engine, and hands all of them
 * with the caller's options to Game182ReelsEngine. Deinitialize later disposes the entity engine
 * this provider created.
 */
using Pulse;
using Pulse.Entities;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.EntityComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game182
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    /// <summary>
    /// Builds the Game182 reels engine over a new entity engine and exposes it as the slot game
    /// engine.
    /// </summary>
    public class Game182ReelsEngineProvider : GameComponentProvider, ISlotGameEngineProvider
    {
        /// <summary>
        /// Owned by this provider: assigned in RegisterEngine and released and cleared in
        /// Deinitialize.
        /// </summary>
        protected Engine EntityEngine;

        /// <summary>
        /// The engine is built inside the constructor, so every service RegisterEngine reads must
        /// already be registered in the container before this provider is created.
        /// </summary>
        public Game182ReelsEngineProvider(ServiceContainer c, bool useSounds, Dictionary<int, int> iconsLimits = null, List<int> animatedIcons = null, string animName = "")
            : base(c)
        {
            RegisterEngine(useSounds, iconsLimits, animatedIcons, animName);
        }

        protected void RegisterEngine(bool useSounds, Dictionary<int, int> iconsLimits = null, List<int> animatedIcons = null, string animName = "")
        {
            // Static and animated icon nodes both come from the one IIconsNodeProvider; the other
            // options are passed through unchanged.
            var game = Container.GetService<ISlotGame>().Game;
            var resProvider = Container.GetService<IIconsNodeProvider>();
            var imp = Container.GetService<IIconModelProvider>().IconModel;
            var rcp = Container.GetService<IReelsConfigProvider>().ReelsConfig;
            var iep = Container.GetService<IIconsEnumeratorProvider>().IconEnumerator;
            // The entity engine is sized by ComponentNames.Count, so every component name used by
            // the reels engine needs an entry there.
            EntityEngine = new Engine(game, ComponentNames.Count);
            Engine = new Game182ReelsEngine(Container,
                                         EntityEngine,
                                         resProvider.StaticIconsNode,
                                         resProvider.AnimIconsNode, 
                                         imp, 
                                         rcp, 
                                         iep,
                                         useSounds,
                                         iconsLimits,
                                         animatedIcons,
                                         animName);
        }

        /// <summary>
        /// The setter is protected, so a derived provider can swap the engine after RegisterEngine.
        /// </summary>
        public ReelsEngine Engine { get; protected set; }

        /// <summary>
        /// Reads Engine on every access, so a later reassignment of Engine is what callers see.
        /// </summary>
        public ISlotGameEngine GameEngine => Engine;

        protected override void Deinitialize()
        {
            // Release happens once; clearing the field keeps a second Deinitialize from disposing
            // again.
            if (EntityEngine != null)
            {
                EntityEngine.Dispose();
                EntityEngine = null;
            }
        }
    }
}
