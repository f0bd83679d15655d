/*
 * Builds a Game141ReelsEngine from services already registered in the container, passing through
 * optional icon limits, animated icon ids and an animation name. The same instance is exposed as
 * Engine, ReelsEngine and GameEngine, and Deinitialize disposes the entity engine it was built on.
 */
using System.Collections.Generic;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;

namespace ReelEngine.DefaultGame.GameComponentsProviders
{
    public class Game141ReelEngineProvider : GameComponentProvider, ISlotGameEngineProvider
    {
        /// <summary>
        /// This field and the Engine setter are protected, so derived providers can replace both;
        /// Deinitialize disposes whatever entity engine is stored here.
        /// </summary>
        protected Pulse.Entities.Engine _entityEngine;

        public Game141ReelEngineProvider(Pulse.ServiceContainer c, bool useSounds,
        Dictionary<int, int> iconsLimits = null, List<int> animatedIcons = null, string animName = "")
        : base(c)
        {
            var game = c.GetService<reelengine.pcl.ISlotGame>().Game;
            var iconsNodeProvider = c.GetService<ReelEngine.GameComponentsProviders.IIconsNodeProvider>();
            var iconModel = c.GetService<ReelEngine.GameComponentsProviders.IIconModelProvider>().IconModel;
            var reelsConfig = c.GetService<ReelEngine.GameComponentsProviders.IReelsConfigProvider>().ReelsConfig;
            var iconsEnumerator = c.GetService<ReelEngine.GameComponentsProviders.IIconsEnumeratorProvider>().IconEnumerator;
            // Reserves one component slot beyond ComponentNames.Count.
            _entityEngine = new Pulse.Entities.Engine(game, ReelEngine.EntityComponents.ComponentNames.Count + 1);
            Engine = new Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game109.Game141ReelsEngine(c, _entityEngine, iconsNodeProvider.StaticIconsNode,
                iconsNodeProvider.AnimIconsNode, iconModel, reelsConfig, iconsEnumerator, useSounds,
                iconsLimits, animatedIcons, animName);
        }

        public ReelEngine.GameComponents.ReelsEngine Engine { get; protected set; }

        public ReelEngine.GameComponents.ReelsEngine ReelsEngine => Engine;

        public ISlotGameEngine GameEngine => ReelsEngine;

        protected override void Deinitialize()
        {
            // The guard and reset make any repeated Deinitialize call do nothing.
            if (_entityEngine != null)
            {
                _entityEngine.Dispose();
                _entityEngine = null;
            }
        }
    }
}
