/*
 * Creates a Game181MultiSceneReelsEngineV2 through the virtual RegisterEngine, which reads its
 * services from the inherited Container, and exposes it as Engine, ReelsEngine and GameEngine.
 * Deinitialize disposes the entity engine, and repeat calls do nothing.
 */
using System.Collections.Generic;
using Pulse;
using Pulse.Components;
using Pulse.Entities;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;

namespace ReelEngine.DefaultGame.GameComponentsProviders
{
    public class Game181MultiSceneReelsEngineProviderV2 : GameComponentProvider, ISlotGameEngineProvider
    {
        protected Engine _entityEngine;

        public Game181MultiSceneReelsEngineProviderV2(ServiceContainer c, bool useSounds,
            Dictionary<int, int> iconsLimits = null, List<int> animatedIcons = null, string animName = "")
            : base(c)
        {
            // RegisterEngine is virtual and called from the constructor, so an override runs
            // before a derived class's own constructor body and can't rely on fields that body
            // sets.
            RegisterEngine(useSounds, iconsLimits, animatedIcons, animName);
        }

        /// <summary>
        /// Engine and _entityEngine stay null unless this method or an override assigns them;
        /// Deinitialize disposes only what is stored in _entityEngine.
        /// </summary>
        protected virtual void RegisterEngine(bool useSounds,
            Dictionary<int, int> iconsLimits = null, List<int> animatedIcons = null, string animName = "")
        {
            var game = Container.GetService<reelengine.pcl.ISlotGame>().Game;
            var iconsNodeProvider = Container.GetService<ReelEngine.GameComponentsProviders.IIconsNodeProvider>();
            var iconModel = Container.GetService<ReelEngine.GameComponentsProviders.IIconModelProvider>().IconModel;
            var reelsConfig = Container.GetService<ReelEngine.GameComponentsProviders.IReelsConfigProvider>().ReelsConfig;
            var iconsEnumerator = Container.GetService<ReelEngine.GameComponentsProviders.IIconsEnumeratorProvider>().IconEnumerator;
            // Sized to exactly ComponentNames.Count component slots.
            _entityEngine = new Engine(game, ReelEngine.EntityComponents.ComponentNames.Count);
            Engine = new ReelEngine.GameComponents.Game181MultiSceneReelsEngineV2(
                Container, _entityEngine, iconsNodeProvider.StaticIconsNode,
                iconsNodeProvider.AnimIconsNode, iconModel, reelsConfig,
                iconsEnumerator, useSounds, iconsLimits, animatedIcons, animName);
        }

        public ReelEngine.GameComponents.ReelsEngine Engine { get; protected set; }

        public ReelEngine.GameComponents.ReelsEngine ReelsEngine => Engine;

        public ISlotGameEngine GameEngine => ReelsEngine;

        protected override void Deinitialize()
        {
            // The null check plus reset makes any later Deinitialize call do nothing.
            if (_entityEngine != null)
            {
                _entityEngine.Dispose();
                _entityEngine = null;
            }
        }
    }
}
