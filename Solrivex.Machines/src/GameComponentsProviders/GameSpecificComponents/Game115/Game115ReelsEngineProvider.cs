/*
 * Builds this game's reels engine from services already registered in the container and exposes it
 * through the slot engine provider interfaces. The constructor creates a dedicated entity engine
 * and hands it, together with icon nodes, icon model, reel config and icon enumerator, to the
 * reels engine. Deinitialize disposes that entity engine.
 */
using System.Collections.Generic;
using Pulse;
using Pulse.Entities;
using reelengine.pcl;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game115
{
    public class Game115ReelsEngineProvider : GameComponentProvider, ISlotGameEngineProvider
    {
        private Engine _entityEngine;

        public ReelEngine.GameComponents.ReelsEngine Engine { get; private set; }

        public Game115ReelsEngineProvider(ServiceContainer c, bool useSounds, Dictionary<int, int> iconsLimits = null, List<int> animatedIcons = null,
            string animName = "")
            : base(c)
        {
            // Every one of these services must already be registered, because each one is
            // dereferenced right away while building the engine.
            var game = c.GetService<ISlotGame>().Game;
            var staticIconGameComponentProvider = c.GetService<IIconsNodeProvider>();
            var iconsModelGameComponentProvider = c.GetService<IIconModelProvider>();
            var configGameComponentProvider = c.GetService<IReelsConfigProvider>();
            var iconsEnumeratorProvider = c.GetService<IIconsEnumeratorProvider>();


            // The entity engine is sized by the number of known entity component names.
            _entityEngine = new Engine(game, ReelEngine.EntityComponents.ComponentNames.Count);
            Engine = new Game115ReelsEngine(c,
                _entityEngine,
                staticIconGameComponentProvider.StaticIconsNode,
                staticIconGameComponentProvider.AnimIconsNode,
                iconsModelGameComponentProvider.IconModel,
                configGameComponentProvider.ReelsConfig,
                iconsEnumeratorProvider.IconEnumerator,
                useSounds,
                iconsLimits,
                animatedIcons,
                animName
            );
        }

        /// <summary>
        /// Both interface properties return the same instance created in the constructor.
        /// </summary>
        public ReelEngine.GameComponents.ReelsEngine ReelsEngine => Engine;

        public ISlotGameEngine GameEngine => ReelsEngine;

        protected override void Deinitialize()
        {
            // The null check and reset make repeated Deinitialize calls harmless. The Engine
            // property still points to the reels engine afterwards.
            if (_entityEngine != null)
            {
                _entityEngine.Dispose();
                _entityEngine = null;
            }
        }
    }
}
