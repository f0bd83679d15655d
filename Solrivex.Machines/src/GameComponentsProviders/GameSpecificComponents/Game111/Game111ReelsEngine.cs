/*
 * Reels engine that, after the base systems are created, swaps the render system for
 * RenderSystemWithStopbehaviors and the after-braking system for Game111AfterBrakingSystem, both
 * built from the same entity engine, cache and config.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game111
{
	using Pulse;
    using Pulse.Entities;
    using ReelEngine.EntitySystems;
    using ReelEngine.GameComponents;
	using ReelEngine.NetAPI;

    class Game111ReelsEngine : ReelsEngine
    {
        public Game111ReelsEngine(ServiceContainer container, Engine entityEngine, IIconsNode staticIconsNode, IIconsNode animIconsNode, IIconModel iconModel, IReelsConfig reelsConfig, IIconEnumerator iconsEnumerator, bool useSounds) : base(container, entityEngine, staticIconsNode, animIconsNode, iconModel, reelsConfig, iconsEnumerator, useSounds)
        {

        }

        protected override void CreateSystems()
        {
            base.CreateSystems();


            // Each old system is unregistered before its replacement registers, so only the new
            // ones run; this relies on base.CreateSystems having set Render and
            // AfterBrakingSystem.
            Render.Unregister();
            Render = new RenderSystemWithStopbehaviors(EntityEngine, EntityCacheHolder, _iconModel, _staticIconsNode, _animIconsNode, _iconDrawOrderCalculator);
            Render.Register();

            AfterBrakingSystem.Unregister();
            AfterBrakingSystem = new Game111AfterBrakingSystem(EntityEngine, EntityCacheHolder, InternalConfig, IconsEnumerator);
            // The new instance has no handlers of its own, so OnEntityStopped must be subscribed
            // again.
            AfterBrakingSystem.EntityStopped += OnEntityStopped;
            AfterBrakingSystem.Register();
        }
    }
}
