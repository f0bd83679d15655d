/*
 * Builds a Game103ReelsEngine the same way the game-101 provider builds its engine, and also
 * forwards an isBaseModule flag (default false). Every service it reads must be registered in the
 * container before construction. Engine, ReelsEngine and GameEngine return one instance, and
 * Deinitialize disposes the entity engine created here.
 */
using System;
using Pulse;
using Pulse.Entities;
using ReelEngine.EntityComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using IGameComponentProvider = ReelEngine.GameComponentsProviders.IGameComponentProvider;

namespace ReelEngine.DefaultGame.GameComponentsProviders
{
    public class Game103ReelsEngineProvider : GameComponentProvider, reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider
    {
        private Engine _entityEngine;

        /// <summary>
        /// The provider does not use isBaseModule itself; it only passes it into the reels engine.
        /// </summary>
        public Game103ReelsEngineProvider(ServiceContainer c, bool useSounds, bool isBaseModule = false)
            : base(c)
        {
            var pulseGame = c.GetService<reelengine.pcl.ISlotGame>().Game;
            var iconsNodeProvider = c.GetService<IIconsNodeProvider>();
            var iconModel = c.GetService<IIconModelProvider>().IconModel;
            var reelsConfig = c.GetService<IReelsConfigProvider>().ReelsConfig;
            var iconsEnumerator = c.GetService<IIconsEnumeratorProvider>().IconEnumerator;

            _entityEngine = new Engine(pulseGame, ComponentNames.Count);
            Engine = new Game103ReelsEngine(c, _entityEngine, iconsNodeProvider.StaticIconsNode, iconsNodeProvider.AnimIconsNode, iconModel, reelsConfig, iconsEnumerator, useSounds, isBaseModule);
        }

        public ReelsEngine Engine { get; private set; }
        public ReelsEngine ReelsEngine => Engine;

        public reelengine.pcl.src.GameComponents.ISlotGameEngine GameEngine => ReelsEngine;

        protected override void Deinitialize()
        {
            // Clearing the field after Dispose keeps a repeated Deinitialize from disposing twice.
            if (_entityEngine != null)
            {
                _entityEngine.Dispose();
                _entityEngine = null;
            }
        }
    }
}
