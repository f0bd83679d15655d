/*
 * Finishes entities that BrakingSystem has marked AfterBraking. Each one is snapped to the
 * FinalPosition worked out by BeforeBrakingSystem and takes its FinalEnumerationIndex as its
 * EnumerationIndex. The icon enumerator then gives the drawable for that reel and enumeration. The
 * entity's PositionInReel becomes its LineIndex, EntityStopped reports the stop, and the
 * braking-stage components are removed.
 */
using System;
using System.Collections.Generic;
using Pulse;
using Pulse.Entities;
using Index = Pulse.Entities.Index;
using ReelEngine.GameComponents;
using reelengine.GameComponents;

namespace ReelEngine.EntitySystems
{
    public class AfterBrakingSystem : BaseSystem
    {
        private Index _afterBrakingIndex;

        private Index _finalPositionIndex;

        private Index _reelIndex;

        private Index _positionIndex;

        private Index _positionInReelIndex;

        private Index _finalEnumerationIndex;

        private Index _enumerationIndex;

        private Index _drawableIndex;

        private Index _lineIndex;

        protected Index _previousDrawIndex;

        private readonly InternalReelsConfig _config;

        private readonly IIconEnumerator _enumerator;

        public event Action<List<int>> EntityStopped = c => { };

        public AfterBrakingSystem(Engine engine, EntityCacheHolder entityCacheHolder, InternalReelsConfig config, IIconEnumerator enumerator) : base(engine, entityCacheHolder)
        {
            _config = config;
            _enumerator = enumerator;
        }

        protected override Index[] GetIndexesForFilter()
        {
            _afterBrakingIndex = Engine.GetComponentIndex("AfterBraking");
            _finalPositionIndex = Engine.GetComponentIndex("FinalPosition");
            _reelIndex = Engine.GetComponentIndex("ReelIndex");
            _positionIndex = Engine.GetComponentIndex("Position");

            _positionInReelIndex = Engine.GetComponentIndex("PositionInReel");
            _finalEnumerationIndex = Engine.GetComponentIndex("FinalEnumerationIndex");
            _enumerationIndex = Engine.GetComponentIndex("EnumerationIndex");

            _drawableIndex = Engine.GetComponentIndex("DrawableIndex");
            _lineIndex = Engine.GetComponentIndex("LineIndex");
            _previousDrawIndex = Engine.GetComponentIndex("PreviousDrawableIndex");

            // Only these four form the filter, but PositionInReel and FinalEnumerationIndex are
            // also read. Every matching entity must therefore already carry them, and
            // BeforeBrakingSystem adds them together with FinalPosition.
            return new[] { _afterBrakingIndex, _finalPositionIndex, _reelIndex, _positionIndex };
        }

        protected override void ProcessEntity(Entity entity)
        {
            entity.Set(_positionIndex, entity.Get<Vector2D>(_finalPositionIndex));

            var reel = entity.Get<int>(_reelIndex);
            var positionInReel = entity.Get<int>(_positionInReelIndex);

            var finalEnumeration = entity.Get<uint>(_finalEnumerationIndex);
            var index = _enumerator.GetNext(reel, finalEnumeration);

            entity.Set(_enumerationIndex, finalEnumeration);
            // An entity that has PreviousDrawableIndex gets the new drawable there and keeps its
            // DrawableIndex unchanged; otherwise DrawableIndex is overwritten.
            if (entity.HasComponent<int>(_previousDrawIndex))
            {
                entity.Set(_previousDrawIndex, index);
            }
            else
            {
                entity.Set(_drawableIndex, index);
            }
            entity.Set(_lineIndex, positionInReel);

            EntityStopped?.Invoke(new List<int> { reel, positionInReel });

            RemoveComponents(entity);
        }

        /// <summary>
        /// After AfterBraking and FinalPosition are removed, the entity no longer has all the
        /// components this system filters on, so it is finalised once. Removing Speed and
        /// BrakingInterpolate does the same for BrakingSystem's filter. SingleSpinningIndex is
        /// added as false, which the braking systems read to choose the whole-reel path.
        /// </summary>
        protected virtual void RemoveComponents(Entity entity)
        {
            entity.RemoveComponent("FinalPosition");
            entity.RemoveComponent("PositionInReel");
            entity.RemoveComponent("AfterBraking");
            entity.RemoveComponent("CalculationReady");
            entity.RemoveComponent("FinalEnumerationIndex");
            entity.RemoveComponent("BrakingInterpolate");
            entity.RemoveComponent("Speed");
            entity.RemoveComponent("RelocatedFlag");
            entity.AddComponent("SingleSpinningIndex", false);
        }
    }
}
