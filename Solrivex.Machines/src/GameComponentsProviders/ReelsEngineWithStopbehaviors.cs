/*
 * Reels engine whose only change to the base is swapping in a render system that handles icon stop
 * behaviors.
 */
using Pulse;
using Pulse.Entities;

using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    class ReelsEngineWithStopbehaviors : ReelEngine.GameComponents.ReelsEngine
    {
        public ReelsEngineWithStopbehaviors(ServiceContainer container, Engine entityEngine, IIconsNode staticIconsNode, IIconsNode animIconsNode, IIconModel iconModel, IReelsConfig reelsConfig, IIconEnumerator iconsEnumerator, bool useSounds)
            : base( container,  entityEngine,  staticIconsNode,  animIconsNode,  iconModel,  reelsConfig,  iconsEnumerator,  useSounds)
        {
        }

        /// <summary>
        /// The base systems are created first, so the stock render system exists before it is
        /// replaced.
        /// </summary>
        protected override void CreateSystems()
        {
            base.CreateSystems();
            // The stock renderer is unregistered first, so it no longer draws alongside the
            // replacement.
            Render.Unregister();

            Render = new RenderSystemWithStopbehaviors(EntityEngine, EntityCacheHolder, _iconModel, _staticIconsNode, _animIconsNode, _iconDrawOrderCalculator);
            Render.Register();
        }
    }
}
