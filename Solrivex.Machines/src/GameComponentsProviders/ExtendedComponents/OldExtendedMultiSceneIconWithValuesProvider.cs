/*
 * Replaces the base provider's system setup with a multi-scene placement system and a multi-scene
 * render system for icons with values. Both are fed the engine's entity engine, icon resources and
 * entity cache plus this provider, and each is registered right after it is built.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents
{
    #region using directives

    using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues.Systems;

    using Pulse;

    using ReelEngine;

    #endregion

    internal class OldExtendedMultiSceneIconWithValuesProvider : ExtendedMultiSceneIconWithValuesProvider
    {
        #region Constructors and Destructors

        public OldExtendedMultiSceneIconWithValuesProvider(ServiceContainer container)
            : base(container)
        {
        }

        #endregion

        #region Methods

        protected override void CreateSystems()
        {
            // Update order is one above the engine's placement order.
            var placementSystem =
                new MultiSceneIconWithValuesPlacementSystem(ReelEngine.EntityEngine, IconResourceProvider, ReelEngine.EntityCacheHolder, this)
                    {
                        UpdateOrder = global::ReelEngine.GameComponents.ReelsEngineSystemUpdateOrders.PlacmentUpdateOrder + 1
                    };
            placementSystem.Register();

            // Update order is one below the engine's render order; this system also receives the
            // engine's placement animation settings.
            var renderSystem =
                new MultiSceneIconWithValuesRenderSystem(
                    ReelEngine.EntityEngine,
                    IconResourceProvider,
                    ReelEngine.EntityCacheHolder,
                    this,
                    ReelEngine.AnimatedIconsOnPlacment,
                    ReelEngine.AnimNameOnPlacment) { UpdateOrder = global::ReelEngine.GameComponents.ReelsEngineSystemUpdateOrders.RenderUpdateOrder - 1 };
            renderSystem.Register();
        }

        #endregion
    }
}
