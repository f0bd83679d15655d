/*
 * Moves reel icon entities along their position interpolation and settles each on a line when the
 * interpolation finishes. Entities are selected by their PositionInterpolate component. While the
 * interpolation runs, each processing call steps it, writes the new Position and wraps the icon
 * back into the slot area once it leaves. When the interpolation is done, the final Y becomes a
 * line index and the motion components are removed. _processedEntities holds the entities still
 * moving, which is what IsActive reports.
 */
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;

using reelengine.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameStateMachine;
using ReelEngine.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using Index = Pulse.Entities.Index;

namespace Solrivex.Machines.Slots.ReelsEngine.Systems {
    public class PositionInterpolateSystemWithCache : ReelEngine.EntitySystems.BaseSystem {
        private Index _positionIndex;
        private Index _positionInterpolateIndex;
        private readonly List<Entity> _processedEntities = new List<Entity>();
        private readonly InternalReelsConfig _config;

        private Index _reelIndex;
        private Index _lineIndex;
        private readonly Index _drawableIndex;
        private readonly Index _relocatedIndex;

        public bool IsActive() {
            return _processedEntities.Count > 0;
        }

        public PositionInterpolateSystemWithCache(Engine engine, InternalReelsConfig config, EntityCacheHolder entityCacheHolder)
            : base(engine, entityCacheHolder) {
            this._config = config;
            this._reelIndex = engine.GetComponentIndex("ReelIndex");
            this._lineIndex = engine.GetComponentIndex("LineIndex");
            this._relocatedIndex = engine.GetComponentIndex("RelocatedFlag");
            this._drawableIndex = engine.GetComponentIndex("DrawableIndex");
        }

        /// <summary>
        /// Relies on GetIndexesForFilter having set _positionIndex and _positionInterpolateIndex
        /// before any entity is processed.
        /// </summary>
        protected override void ProcessEntity(Entity entity) {
            var p = entity.Get<InterpolateIntervalAction<Vector2D>>(this._positionInterpolateIndex);
            if (!p.IsDone) {
                if (!this._processedEntities.Contains(entity))
                    this._processedEntities.Add(entity);

                // Advances by a fixed step of 1 each time the entity is processed.
                p.Step(1f);
                entity.Set<Vector2D>(this._positionIndex, p.Value);
                // Only a vertical velocity is built, with its sign flipped. Start Y 0 and end Y
                // 300 over duration 10 give a Y velocity of -30, and the horizontal wrap in
                // PortalSystem never applies from this call.
                Vector2D velocity = new Vector2D(0f, -(p.EndValue.Y - p.StartValue.Y) / p.Duration);
                this.PortalSystem(entity, velocity);
            } else {
                var line = (int)Math.Round(p.Value.Y / this._config.SymbolSize.Y, MidpointRounding.AwayFromZero);

                if (line >= this._config.LineCount - this._config.AdditionalUpLines - 1)
                    line = line - (int)this._config.LineCount - 1;

                if (line <= -this._config.AdditionalUpLines)
                    line = line + (int)this._config.LineCount - 1;

                entity.Set(this._lineIndex, line);
                entity.AddComponent<int>("PositionInReel", line);
                entity.RemoveComponent("RelocatedFlag");
                entity.RemoveComponent("PositionInterpolate");
                entity.RemoveComponent("FinalPosition");
                entity.RemoveComponent("AfterBraking");
                entity.RemoveComponent("CalculationReady");
                entity.RemoveComponent("FinalEnumerationIndex");
                entity.RemoveComponent("BrakingInterpolate");
                entity.RemoveComponent("Speed");
                entity.RemoveComponent("RelocatedFlag");
                // Removing the entity here lets IsActive turn false once every interpolation has
                // finished.
                this._processedEntities.Remove(entity);
            }
        }

        private void PortalSystem(Entity entity, Vector2D velocity) {
            var position = entity.Get<Vector2D>(this._positionIndex);
            var reelIndex = entity.Get<int>(this._reelIndex);

            // The vertical bounds are shifted by this reel's offset plus the shared offset, so
            // each reel wraps relative to its own position.
            var positionSum = this._config.ReelsOffset[reelIndex] + this._config.Offset;
            var direction = 0;

            if (velocity.X > 0f && position.X > this._config.SlotSize.X) {
                position.X -= this._config.SlotSize.X + this._config.SymbolSize.X;
                direction = 1;
            } else if (velocity.X < 0f && position.X < -this._config.SymbolSize.X) {
                position.X += this._config.SlotSize.X + this._config.SymbolSize.X;
                direction = -1;
            }

            // Example: slot height 300, symbol height 100 and offset 0; moving down with Y -120 is
            // below -100, so Y becomes 180 and the flag is -1. A vertical wrap overrides the
            // direction set by a horizontal one.
            if (velocity.Y > 0f && position.Y > this._config.SlotSize.Y + positionSum.Y) {
                position.Y -= this._config.SlotSize.Y;
                direction = 1;
            } else if (velocity.Y < 0f && position.Y < -this._config.SymbolSize.Y + positionSum.Y) {
                position.Y += this._config.SlotSize.Y;
                direction = -1;
            }
            // This flag is written on every call, with 0 when no wrap happened.
            entity.AddComponent<int>("RelocatedFlag", direction);
            entity.Set<Vector2D>(this._positionIndex, position);
        }

        protected override Index[] GetIndexesForFilter() {
            this._positionIndex = this.Engine.GetComponentIndex("Position");
            this._positionInterpolateIndex = this.Engine.GetComponentIndex("PositionInterpolate");
            return new[] { this._positionInterpolateIndex };
        }
    }
}
