/*
 * Steps a reel entity's position in its symbol sequence after a wrap-around and looks up the
 * drawable id for the new position. It reacts to the RelocatedFlag that PortalSystem writes, which
 * is +1, -1 or 0. The step size is one full screen of lines, or 3 for single-spinning entities.
 * When the enumerator supports long icons, it is also told about the wrap.
 */
using Pulse.Entities;
using ReelEngine.GameComponents;

namespace ReelEngine.EntitySystems
{
    public class PlacementSystem : BaseSystem
    {
        protected Index _relocatedFlagIndex;
        protected Index _reelIndex;
        protected Index _drawableIdIndex;
        protected Index _enumerationIndex;
        protected Index _singleSpinningIndex;

        protected readonly IIconEnumerator _iconEnumerator;
        protected readonly InternalReelsConfig _config;

        public PlacementSystem(Engine engine, reelengine.GameComponents.EntityCacheHolder entityCacheHolder, IIconEnumerator iconEnumerator, InternalReelsConfig config)
            : base(engine, entityCacheHolder)
        {
            _iconEnumerator = iconEnumerator;
            _config = config;
        }


        protected override Index[] GetIndexesForFilter()
        {
            _relocatedFlagIndex = Engine.GetComponentIndex("RelocatedFlag");
            _reelIndex = Engine.GetComponentIndex("ReelIndex");
            _drawableIdIndex = Engine.GetComponentIndex("DrawableIndex");
            _enumerationIndex = Engine.GetComponentIndex("EnumerationIndex");
            _singleSpinningIndex = Engine.GetComponentIndex("SingleSpinningIndex");
            return new[] { _relocatedFlagIndex, _reelIndex, _drawableIdIndex, _enumerationIndex };
        }

        protected override void ProcessEntity(Entity entity)
        {
            // Zero means the entity did not wrap this frame, so its sequence index and drawable
            // stay unchanged.
            int relocatedFlag = entity.Get<int>(_relocatedFlagIndex);
            if (relocatedFlag == 0) return;

            int reelIndex = entity.Get<int>(_reelIndex);
            uint enumerationIndex = entity.Get<uint>(_enumerationIndex);
            // SingleSpinningIndex is not part of the filter, yet it is read here directly.
            var countLines = entity.Get<bool>(_singleSpinningIndex) ? 3U : _config.LineCount;

            // For example, index 10 with LineCount 4 becomes 14 on a +1 wrap and 6 on a -1 wrap.
            // The arithmetic is unsigned, so stepping back from an index smaller than the step
            // wraps around to a large value.
            if (relocatedFlag > 0)
                enumerationIndex += countLines;
            else if (relocatedFlag < 0)
                enumerationIndex -= countLines;

            int drawableIndex = _iconEnumerator.GetNext(reelIndex, enumerationIndex);
            var longIconEnumerator = _iconEnumerator as reelengine.pcl.src.GameComponents.ILongIconEnumerator;
            if (longIconEnumerator != null)
            {
                // The unsigned index is cast to int for this call.
                longIconEnumerator.MapSpinedLongIcons(reelIndex, (int)enumerationIndex, relocatedFlag, drawableIndex);
            }
            entity.Set(_enumerationIndex, enumerationIndex);
            entity.Set(_drawableIdIndex, drawableIndex);
        }

    }
}
