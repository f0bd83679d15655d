/*
 * Service provider that builds the reels engine with stop behaviors from the game, icon nodes,
 * icon model, reel config and icon enumerator in the container. It creates and owns the entity
 * engine passed to that reels engine and disposes it on deinitialization. ReelsEngine and
 * GameEngine both return the same Engine object.
 */
using System;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    using Pulse;
    using Pulse.Entities;
    using Pulse.Input;

    using ReelEngine.EntityComponents;
    using ReelEngine.GameComponents;
    using ReelEngine.GameComponentsProviders;
    using ReelEngine.DefaultGame;
    using ReelEngine.DefaultGame.GameComponentsProviders;

    using reelengine.pcl;
    using reelengine.pcl.src.GameComponentsProviders;
    using reelengine.pcl.src.GameComponents;

    public class ReelsEngineProviderWithStopbehaviors : GameComponentProvider, ISlotGameEngineProvider
    {
        /// <summary>
        /// Owned by this provider and released in Deinitialize.
        /// </summary>
        protected Engine _entityEngine;

        public ReelsEngineProviderWithStopbehaviors(ServiceContainer c, bool useSounds) : base(c)
        {
            var game = c.GetService<ISlotGame>().Game;
            var engineProvider = c.GetService<IIconsNodeProvider>();

            IIconModel iconModel = c.GetService<IIconModelProvider>().IconModel;
            IReelsConfig reelsConfig = c.GetService<IReelsConfigProvider>().ReelsConfig;
            var iconEnumerator = c.GetService<IIconsEnumeratorProvider>().IconEnumerator;

            // The component count passed in is the sum of the standard component names and the
            // stop-behavior component names, so both sets share one entity engine.
            _entityEngine = new Pulse.Entities.Engine(game, ComponentNames.Count + IconStopbehaviors.IconStopbehaviorComponentNames.Count);
            Engine = new ReelsEngineWithStopbehaviors(c, _entityEngine, engineProvider.StaticIconsNode, engineProvider.AnimIconsNode, iconModel, reelsConfig, iconEnumerator, useSounds);
        }

        /// <summary>
        /// Set in the constructor here, or by subclasses through the protected setter.
        /// </summary>
        public ReelsEngine Engine { get; protected set; }

        public ReelsEngine ReelsEngine
        {
            get
            {
                return Engine;
            }
        }

        public ISlotGameEngine GameEngine
        {
            get
            {
                return this.ReelsEngine;
            }
        }

        /// <summary>
        /// The null check and reset mean a second call does not dispose again.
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
