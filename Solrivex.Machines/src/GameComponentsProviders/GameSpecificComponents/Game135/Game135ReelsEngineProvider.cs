/*
 * Builds the reels engine for this game once, when the provider is constructed, from services
 * already registered in the container. It creates its own entity engine sized by
 * ComponentNames.Count and hands it to the new engine, so the provider owns that entity engine and
 * disposes it in Deinitialize. The sound flag, icon limits, animated icon list and animation name
 * pass through unchanged, and the one engine is exposed under three properties for the interfaces
 * the provider serves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders;
using ReelEngine.EntityComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game135
{
    public class Game135ReelsEngineProvider : GameComponentProvider, ISlotGameEngineProvider
    {
        /// <summary>
        /// Owned by this provider; it is released and set to null in Deinitialize.
        /// </summary>
        private Pulse.Entities.Engine _entityEngine;

        public Game135ReelsEngineProvider(Pulse.ServiceContainer c, bool useSounds, Dictionary<int, int> iconsLimits = null, List<int> animatedIcons = null, string animName = "")
            : base(c)
        {
            var game = c.GetService<reelengine.pcl.ISlotGame>().Game;

            var iconsNodeProvider = c.GetService<IIconsNodeProvider>();

            var iconModel = c.GetService<IIconModelProvider>().IconModel;

            var reelsConfig = c.GetService<IReelsConfigProvider>().ReelsConfig;

            var iconEnumerator = c.GetService<IIconsEnumeratorProvider>().IconEnumerator;

            // ComponentNames.Count sets how many component kinds the entity engine is built for.
            _entityEngine = new Pulse.Entities.Engine(game, ComponentNames.Count);

            Engine = new Game135ReelsEngine(
                c,
                _entityEngine,
                iconsNodeProvider.StaticIconsNode,
                iconsNodeProvider.AnimIconsNode,
                iconModel,
                reelsConfig,
                iconEnumerator,
                useSounds,
                iconsLimits,
                animatedIcons,
                animName
            );
        }

        public ReelEngine.GameComponents.ReelsEngine Engine { get; private set; }

        /// <summary>
        /// ReelsEngine and GameEngine both return Engine, so all three properties give the same
        /// object.
        /// </summary>
        public ReelEngine.GameComponents.ReelsEngine ReelsEngine { get { return Engine; } }
        public ISlotGameEngine GameEngine { get { return ReelsEngine; } }

        protected override void Deinitialize()
        {
            // The null check and the reset after Dispose make a second Deinitialize call do
            // nothing.
            if (_entityEngine != null)
            {
                _entityEngine.Dispose();
                _entityEngine = null;
            }
        }
    }
}
