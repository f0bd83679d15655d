/*
 * Extends the collapse reels engine with a post-acceleration system and swaps the inherited
 * before-braking system for a free-fall version. Both added systems run at update order 701.
 */
using ReelEngine.EntityComponents;
using ReelEngine.GameComponents;
using Pulse;
using Pulse.Entities;
using Solrivex.Machines.Slots.FreeFallReelsEngine.Systems;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;
using Solrivex.Machines.Slots.Common.CollapseReelEngine;
using reelengine.GameComponents;

namespace Solrivex.Machines.Slots.FreeFallReelsEngine
{
    public class FreeFallReelsEngine : CollapseReelsEngine
    {
        public FreeFallReelsEngine(ServiceContainer container, Engine entityEngine, IIconsNode staticIconsNode, 
            IIconsNode animIconsNode, IIconModel iconModel, IReelsConfig reelsConfig, 
            IIconEnumerator iconsEnumerator, bool useSounds) : base(container, entityEngine, staticIconsNode, 
            animIconsNode, iconModel, reelsConfig, iconsEnumerator, useSounds)
        {
        }

        protected override void CreateSystems()
        {
            // The base systems must exist first, since BeforeBrakingSystem is unregistered below.
            base.CreateSystems();

            var acceleration = new AfterAccelerationSystem(EntityEngine, EntityCacheHolder, InternalConfig);
            // Reel-accelerated events from the new system go to the engine's own OnReelAccelerated
            // handler.
            acceleration.ReelAccelerated += OnReelAccelerated;
            acceleration.UpdateOrder = 701;
            acceleration.Register();

            // The replacement braking system gets the component indices of BrakingCalculationInfo
            // and ReelIndex as its filter.
            var componentsFilter = new[]
            {
                EntityEngine.GetComponentIndex(ComponentNames.BrakingCalculationInfo),
                EntityEngine.GetComponentIndex(ComponentNames.ReelIndex)
            };

            var newBeforeBraking = new FreeFallBeforBrakingSystem(EntityEngine, EntityCacheHolder, InternalConfig, IconsEnumerator, componentsFilter);
            // The inherited system is unregistered before the new one registers, so the two do not
            // both stay registered.
            BeforeBrakingSystem.Unregister();
            newBeforeBraking.UpdateOrder = 701;
            newBeforeBraking.Register();
        }
    }
}
