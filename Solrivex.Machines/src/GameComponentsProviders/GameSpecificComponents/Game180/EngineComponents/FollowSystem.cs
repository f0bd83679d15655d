/*
 * Keeps follower icons placed next to the entity they follow. Each processed entity holds a
 * FollowIcon reference, a FollowDirection and a Position, and ProcessEntity places it one symbol
 * height above or below the followed entity. HideIfNeeded settles visibility first, and a hidden
 * follower is not moved. Otherwise the follower's RelocatedFlag is recomputed, and the direction
 * is negated when the followed entity is relocated before the offset is applied and stored back.
 */
using Pulse;
using Pulse.Entities;
using ReelEngine.EntitySystems;
using reelengine.GameComponents;
using ReelEngine.GameComponents;
using reelengine.pcl;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180.EngineComponents
{
    public class FollowSystem : BaseSystem
    {
        private readonly IReelsConfig _config;
        /// <summary>
        /// Assigned in GetIndexesForFilter, along with _followDirectionIndex and _positionIndex, so
        /// ProcessEntity depends on that method having run first.
        /// </summary>
        private Index _followIndex;
        private Index _positionIndex;
        private readonly Index _reelIndex;
        private Index _followDirectionIndex;
        private readonly Index _relocatedFlagIndex;
        private readonly Index _singleSpinningIndex;
        private readonly Index _visibleIndex;
        private readonly Index _followInactiveIndex;
        
        public FollowSystem(Engine engine, EntityCacheHolder entityCacheHolder, IReelsConfig config) : 
            base(engine, entityCacheHolder)
        {
            _config = config;
            _reelIndex = Engine.GetComponentIndex("ReelIndex");
            _relocatedFlagIndex = Engine.GetComponentIndex("RelocatedFlag");
            _singleSpinningIndex = Engine.GetComponentIndex("SingleSpinningIndex");
            _visibleIndex = Engine.GetComponentIndex("Visible");
            _followInactiveIndex = Engine.GetComponentIndex("FollowInactive");
        }

        protected override void ProcessEntity(Entity target)
        {
            var follow = target.Get<Entity>(_followIndex);

            bool animationStarted = HideIfNeeded(follow, target);
            if (animationStarted)
            {
                return;
            }
            
            var reel = target.Get<int>(_reelIndex);

            var direction = target.Get<int>(_followDirectionIndex);
            // Only a positive direction marks this follower as relocated; zero and negative do
            // not.
            var relocatedIcon = direction > 0;

            var followRelocated = follow.HasComponent<int>(_relocatedFlagIndex) && follow.Get<int>(_relocatedFlagIndex) > 0;

            // The flag is 1 only when both this follower and its target are relocated, otherwise
            // 0; the component is added on first use and overwritten after that.
            var newFlagValue = followRelocated && relocatedIcon ? 1 : 0;

            if (target.HasComponent<int>(_relocatedFlagIndex))
            {
                target.Set<int>(_relocatedFlagIndex, newFlagValue);
            }
            else
            {
                target.AddComponent("RelocatedFlag", newFlagValue);
            }

            // Example: direction 1 with a relocated target becomes -1, so the offset below is
            // -SymbolSize.Y, and -1 is what gets stored.
            direction = followRelocated ? -direction : direction;

            var position = follow.Get<Vector2D>(_positionIndex);
            // Per-reel sizes take precedence when configured, and reel then indexes that array
            // directly.
            var symbolSize = _config.SymbolSizeByReel != null ? _config.SymbolSizeByReel[reel] : _config.SymbolSize;
            var deltaPosition = new Vector2D(0, direction * symbolSize.Y);

            target.Set(_positionIndex, position + deltaPosition);
            target.Set(_followDirectionIndex, direction);
        }

        /// <summary>
        /// Returns true when the follower was hidden, which tells ProcessEntity to skip
        /// positioning. A missing FollowInactive component counts as active, but a missing
        /// SingleSpinningIndex on the source counts as not spinning, so the follower is hidden.
        /// </summary>
        private bool HideIfNeeded(Entity source, Entity target)
        {
            if ((target.HasComponent<bool>(_followInactiveIndex) &&
                 target.Get<bool>(_followInactiveIndex)) ||
                !(source.HasComponent<bool>(_singleSpinningIndex) &&
                  source.Get<bool>(_singleSpinningIndex)))
            {
                target.Set<bool>(_visibleIndex, false);
                return true;
            }

            target.Set<bool>(_visibleIndex, true);
            return false;
        }

        protected override Index[] GetIndexesForFilter()
        {
            _followDirectionIndex = Engine.GetComponentIndex("FollowDirection");
            _followIndex = Engine.GetComponentIndex("FollowIcon");
            _positionIndex = Engine.GetComponentIndex("Position");

            return new[] {
                _followIndex,
                _followDirectionIndex,
                _positionIndex
            };
        }
    }
}
