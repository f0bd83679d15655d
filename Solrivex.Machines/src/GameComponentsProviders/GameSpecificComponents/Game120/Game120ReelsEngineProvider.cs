/*
 * Builds the Game120 reels engine from services already in the container and exposes that one
 * instance through Engine, ReelsEngine and GameEngine, for callers that expect either a reels
 * engine or a slot game engine. The provider creates and owns the entity engine the reels engine
 * runs on, and disposes it on deinitialization.
 */
using Pulse.Components;
using Pulse.Entities;
using reelengine.pcl;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game120
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game120ReelsEngineProvider : GameComponentProvider, ISlotGameEngineProvider
    {
        public Game120ReelsEngineProvider(Pulse.ServiceContainer c, bool useSounds, Dictionary<int, int> iconsLimits = null, List<int> animatedIcons = null, string animName = "") : base(c)
        {
            var game = c.GetService<ISlotGame>().Game;
            var iconNodeProvider = c.GetService<IIconsNodeProvider>();
            var iconModel = c.GetService<IIconModelProvider>().IconModel;
            var reelsConfig = c.GetService<IReelsConfigProvider>().ReelsConfig;
            var iconEnumerator = c.GetService<IIconsEnumeratorProvider>().IconEnumerator;

            // The entity engine is given the count of reel engine component names, so it matches
            // the component set the reels engine systems use.
            _entityEngine = new Pulse.Entities.Engine(game, ReelEngine.EntityComponents.ComponentNames.Count);
            Engine =
                new Game120ReelsEngine(c, _entityEngine, iconNodeProvider.StaticIconsNode,
                    iconNodeProvider.AnimIconsNode, iconModel, reelsConfig, iconEnumerator, useSounds, iconsLimits, animatedIcons, animName);
        }

        private Engine _entityEngine;
        
        public ReelsEngine Engine { get; private set; }
        
        /// <summary>
        /// Returns the same instance as Engine; GameEngine returns it again as ISlotGameEngine.
        /// </summary>
        public ReelsEngine ReelsEngine
        {
            get { return Engine; }
        }

        public ISlotGameEngine GameEngine
        {
            get { return this.ReelsEngine; }
        }

        protected override void Deinitialize()
        {
            // Nulling the field after Dispose makes a second deinitialization do nothing.
            if (_entityEngine != null)
            {
                _entityEngine.Dispose();
                _entityEngine = null;
            }
        }
    }
}
