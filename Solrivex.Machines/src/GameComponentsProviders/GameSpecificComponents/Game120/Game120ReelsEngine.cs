/*
 * Replaces the render system that the multi-scene reels engine creates with a Game120 one, and
 * leaves every other system the base engine builds as it is.
 */
using Pulse;
using Pulse.Entities;
using ReelEngine.EntitySystems;
using ReelEngine.GameComponents;
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game120
{
    internal class Game120ReelsEngine : MultiSceneReelsEngine
    {
        public Game120ReelsEngine(ServiceContainer container, Engine entityEngine, IIconsNode staticIconsNode,
            IIconsNode animIconsNode, IIconModel iconModel, IReelsConfig reelsConfig, IIconEnumerator iconsEnumerator,
            bool useSounds, Dictionary<int, int> iconsLimits = null, List<int> animatedIcons = null, string animName = "")
            : base(container, entityEngine, staticIconsNode, animIconsNode, iconModel, reelsConfig, iconsEnumerator, useSounds, iconsLimits, animatedIcons, animName)
        {
        }

        protected override void CreateSystems()
        {
            base.CreateSystems();

            // The base render system is unregistered before its replacement is built and
            // registered, so only one render system stays registered afterwards.
            Render.Unregister();
            Render = new Game120MultiSceneRenderSystem(_container, EntityEngine, EntityCacheHolder, IconResourceProvider,
                _iconModel, _staticIconsNode, _animIconsNode, _iconDrawOrderCalculator, IconsEnumerator);
            Render.Register();
        }
    }
}
