/*
 * Reel engine for this game that keeps the base systems but swaps in Game101RenderSystem. After
 * the base creates its systems, the base render system is unregistered. A replacement built from
 * the same icon nodes, icon model and draw order calculator, plus the service container, is
 * registered in its place.
 */
using Pulse;
using Pulse.Entities;
using reelengine.GameComponents;
using ReelEngine.EntitySystems;
using ReelEngine.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game101
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    internal class Game101ReelsEngine : ReelsEngine
    {
        public Game101ReelsEngine(ServiceContainer container, Engine entityEngine, IIconsNode staticIconsNode,
            IIconsNode animIconsNode, IIconModel iconModel, IReelsConfig reelsConfig, IIconEnumerator iconsEnumerator, bool useSounds)
            : base(container, entityEngine, staticIconsNode, animIconsNode, iconModel, reelsConfig, iconsEnumerator, useSounds)
        {
        }

        protected override void CreateSystems()
        {
            // The base call has to come first so that Render exists before it is replaced.
            base.CreateSystems();
            
            Render.Unregister();
            Render = new Game101RenderSystem(EntityEngine, EntityCacheHolder, _iconModel, _staticIconsNode, _animIconsNode,
                _iconDrawOrderCalculator, _container);
            Render.Register();
            
        }
    }
}
