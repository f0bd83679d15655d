/*
 * Runs each frame to make one zoom scene node follow the spin of a single reel cell.
 * GetTargetScene selects the node, reel and line. While the system is Active, Update snaps the
 * node to the reel entity that will stop on that line, otherwise scrolls it by that cell's speed,
 * or holds it at the last snapped position. Its entity filter supplies entities that have a
 * Position component.
 */
using System;
using System.Linq;
using Pulse;
using Pulse.Entities;
using Index = Pulse.Entities.Index;
using ReelEngine.EntitySystems;
using ReelEngine.GameComponents;
using reelengine.GameComponents;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game155
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    class Game155AnticipationFeatureMovementSystem : BaseSystem
    {
        private Node _moveNode;
        private int _reel;
        private int _line;
        private int _itemsCount;
        protected Index _speedIndex;
        protected Index _positionIndex;
        protected ReelsEngine _reelsEngine;

        private Vector2D _lastFinalPosition;
        
        public Game155AnticipationFeatureMovementSystem(Engine engine, ReelsEngine reelsEngine, EntityCacheHolder entityCacheHolder, int itemsCount) 
            : base(engine, entityCacheHolder)
        {
            _lastFinalPosition = new Vector2D(0,0);
            _reelsEngine = reelsEngine;
            _itemsCount = itemsCount;
        }

        /// <summary>
        /// Must be called before the system is activated, because Update reads _moveNode without a
        /// null check.
        /// </summary>
        public void GetTargetScene(Node scene, int reel, int line)
        {
            _moveNode = scene;
            _reel = reel;
            _line = line;
        }

        /// <summary>
        /// Caches the Speed index along with Position, but filters only on Position.
        /// </summary>
        protected override Index[] GetIndexesForFilter()
        {
            _speedIndex = Engine.GetComponentIndex("Speed");
            _positionIndex = Engine.GetComponentIndex("Position");
            return new[] { _positionIndex };
        }

        public override void Update(Pulse.GameTime time)
        {
            if (Active)
            {
                // The speed entity is the one with a Speed component whose ReelIndex and LineIndex
                // match the selected cell.
                Entity speedEntity = Entities.Array.FirstOrDefault(x => x.HasComponent<Vector2D>(_speedIndex) &&
                                             x.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("ReelIndex")) == _reel && x.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("LineIndex")) == _line);

                // Wraps Y into one span of SymbolSize.Y times the item count. With a height of 200
                // and 15 items the span is 3000, so 3250 becomes 250, and a negative Y keeps its
                // sign.
                Vector2D targetPos = new Vector2D(_moveNode.TransformModel.Position.X, _moveNode.TransformModel.Position.Y % (((int)_reelsEngine.ReelConfig.SymbolSize.Y) * _itemsCount));
                Vector2D finalPosition = new Vector2D(_reelsEngine.ReelConfig.SymbolSize.X * _reel, _reelsEngine.ReelConfig.SymbolSize.Y * _line);
                
                // The target is the entity on this reel whose FinalPosition.Y equals line times
                // symbol height, meaning the symbol due to stop in this cell.
                Entity target = Entities.Array.FirstOrDefault(x => x.HasComponent<Vector2D>(_reelsEngine.EntityEngine.GetComponentIndex("FinalPosition")) && 
                                                                        x.Get<Vector2D>(_reelsEngine.EntityEngine.GetComponentIndex("FinalPosition"))
                                                                            .Y == finalPosition.Y && x.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("ReelIndex")) == _reel);

                if (target != null)
                {
                    Vector2D targetLocalPos = target.Get<Vector2D>(_reelsEngine.EntityEngine.GetComponentIndex("Position"));
                    // A negative Y is shifted down by one symbol height, so -40 with a height of
                    // 200 becomes 160.
                    _moveNode.TransformModel.Position = targetLocalPos.Y<0 ? new Vector2D(0f, targetLocalPos.Y+_reelsEngine.ReelConfig.SymbolSize.Y) : new Vector2D(0f, targetLocalPos.Y);

                    _lastFinalPosition = new Vector2D(0f, target.Get<Vector2D>(_reelsEngine.EntityEngine.GetComponentIndex("FinalPosition")).Y);
                }
                else
                {
                    // With no stopping target, the node advances by the speed entity's per-frame
                    // Speed vector from the wrapped position.
                    if (speedEntity != null && speedEntity.HasComponent<Vector2D>(_speedIndex))
                    {
                        Vector2D delta = speedEntity.Get<Vector2D>(_speedIndex);
                        targetPos += delta;
                    
                        _moveNode.TransformModel.Position = targetPos;
                    }
                }

                // When neither entity is found, the node returns to the last snapped position,
                // which starts at (0,0).
                if (speedEntity == null && target == null)
                {
                    _moveNode.TransformModel.Position = _lastFinalPosition;
                }
            }
        }
    }
}
