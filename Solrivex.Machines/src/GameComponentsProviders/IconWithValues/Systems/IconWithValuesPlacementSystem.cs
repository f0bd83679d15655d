/*
 * Attaches a value description to reel icon entities. The component indexes are looked up when the
 * filter is built. ProcessEntity then asks the provider for a description by reel and row. A
 * non-null result is stored on the entity together with a true DirtyIconValue flag, which the
 * render system in this document consumes and removes once it has written the value into the icon
 * scene.
 */
using Pulse.Entities;
using reelengine.GameComponents;
using ReelEngine.EntitySystems;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
#region I10N
using Solrivex.Common.Services;
#endregion

namespace Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues.Systems
{
    /// <summary>
    ///     System that adds description data of icons value depending on their reel position.
    /// </summary>
    class IconWithValuesPlacementSystem : BaseSystem
    {
        /// <summary>
        /// These indexes are filled only in GetIndexesForFilter, so ProcessEntity relies on that
        /// having run first.
        /// </summary>
        private Index _reelIndex;
        private Index _posInReelIndex;
        private Index _drawableIdIndex;
        private Index _enumerationIndex;
        private Index _iconValueDescriptionIndex;

        private readonly AbstractIconWithValuesProvider _iconWithValuesProvider;

        /// <summary>
        /// Instance of the class: IconWithValuesPlacementSystem.
        /// </summary>
        /// <param name="engine"></param>
        /// <param name="entityCacheHolder"></param>
        /// <param name="iconWithValuesProvider"></param>
        public IconWithValuesPlacementSystem(
            Pulse.Entities.Engine engine,
            EntityCacheHolder entityCacheHolder,
            AbstractIconWithValuesProvider iconWithValuesProvider)
            : base(engine, entityCacheHolder)
        {
            _iconWithValuesProvider = iconWithValuesProvider;
        }

        /// <summary>
        /// Entities must carry reel, row, drawable and enumeration components to pass the filter.
        /// IconValueDescription is looked up here but left out of the filter, so entities both with
        /// and without it are processed.
        /// </summary>
        protected override Index[] GetIndexesForFilter()
        {
            _reelIndex = Engine.GetComponentIndex("ReelIndex");
            _posInReelIndex = Engine.GetComponentIndex("PositionInReel");
            _drawableIdIndex = Engine.GetComponentIndex("DrawableIndex");
            _enumerationIndex = Engine.GetComponentIndex("EnumerationIndex");
            _iconValueDescriptionIndex = Engine.GetComponentIndex("IconValueDescription");
            return new[] { _reelIndex, _posInReelIndex, _drawableIdIndex, _enumerationIndex };
        }

        protected override void ProcessEntity(Entity entity)
        {
            // If entity has already IconValueDescription, skip it
            if (entity.HasComponent<IconValueDescription>(_iconValueDescriptionIndex))
            {
                // Once a description exists the provider is not asked again. An entity for which
                // the provider returned null is asked again on each pass.
                return;
            }

            var reelIndex = entity.Get<int>(_reelIndex);
            var posInReelIndex = entity.Get<int>(_posInReelIndex);

            var iconValueDescription = _iconWithValuesProvider.GetValueDescription(reelIndex, posInReelIndex);
            if (iconValueDescription != null)
            {
                entity.AddComponent("IconValueDescription", iconValueDescription);
                // The flag makes the render system write the value text and state into the icon
                // node on its next draw of this entity.
                entity.AddComponent("DirtyIconValue", true);
            }
        }
    }
}
