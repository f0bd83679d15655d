/*
 * Builds the game-101 reels engine from services already registered in the container, and exposes
 * it under three properties that all return the same instance. The constructor reads the slot
 * game, icon nodes, icon model, reels config and icon enumerator. It creates an entity engine
 * sized to ComponentNames.Count and hands it to the reels engine, and Deinitialize later disposes
 * that entity engine.
 */
using System;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game101;
using Pulse;
using Pulse.Entities;
using ReelEngine.EntityComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using IGameComponentProvider = ReelEngine.GameComponentsProviders.IGameComponentProvider;

namespace ReelEngine.DefaultGame.GameComponentsProviders
{
    public class Game101ReelEngineProvider : GameComponentProvider, reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider
    {
        /// <summary>
        /// Owned by this provider: created in the constructor and disposed in Deinitialize.
        /// </summary>
        protected Engine _entityEngine;

        public Game101ReelEngineProvider(ServiceContainer c, bool useSounds)
            : base(c)
        {
            var pulseGame = c.GetService<reelengine.pcl.ISlotGame>().Game;
            var iconsNodeProvider = c.GetService<IIconsNodeProvider>();
            var iconModel = c.GetService<IIconModelProvider>().IconModel;
            var reelsConfig = c.GetService<IReelsConfigProvider>().ReelsConfig;
            var iconsEnumerator = c.GetService<IIconsEnumeratorProvider>().IconEnumerator;

            _entityEngine = new Engine(pulseGame, ComponentNames.Count);
            // The entity engine is created first because the reels engine is built on top of it.
            Engine = new Game101ReelsEngine(c, _entityEngine, iconsNodeProvider.StaticIconsNode, iconsNodeProvider.AnimIconsNode, iconModel, reelsConfig, iconsEnumerator, useSounds);
        }

        public ReelsEngine Engine { get; protected set; }

        public ReelsEngine ReelsEngine => Engine;

        public reelengine.pcl.src.GameComponents.ISlotGameEngine GameEngine => ReelsEngine;

        protected override void Deinitialize()
        {
            // The null check plus the reset make a second Deinitialize call do nothing.
            if (_entityEngine != null)
            {
                _entityEngine.Dispose();
                _entityEngine = null;
            }
        }
    }
}
