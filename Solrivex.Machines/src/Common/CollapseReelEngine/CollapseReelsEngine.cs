/*
 * Lets single icon entities leave their cells and travel to new lines on a reel engine, and tracks
 * whether every cell has settled again. The hide methods park an entity above the reel with line
 * -1 and, unless it carries a ToRemoveIndex component, record it in a per-reel list. MoveEntityTo
 * gives an entity a target line plus BrakingCalculationInfo and FreeFallingIcon components, then
 * starts its acceleration. The extra braking system registered in CreateSystems tracks exactly
 * those components. Moved-from and moved-to cells are flagged false in StablePositions, and
 * SlotCollapsed reports true only when no flag in any reel is false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.FreeFallReelsEngine.Systems;
using Pulse;
using Pulse.Entities;
using ReelEngine.EntityComponents;
using ReelEngine.GameComponents;
using reelengine.GameComponents;
using Index = Pulse.Entities.Index;

namespace Solrivex.Machines.Slots.Common.CollapseReelEngine
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class CollapseReelsEngine : ReelsEngine
    {
        /// <summary>
        /// One list per reel, indexed by the entity's ReelIndex value; InitHiddenEntities sizes
        /// both arrays to InternalConfig.ReelCount.
        /// </summary>
        public List<Entity>[] HiddenAnimationEntities;
        public List<Entity>[] HiddenSoundEntities;

        private readonly Index _reelIndex;
        private readonly Index _lineIndex;
        private readonly Index _positionIndex;
        private readonly Index _toRemoveIndex;

        public CollapseReelsEngine(ServiceContainer container,
                                   Engine entityEngine,
                                   IIconsNode staticIconsNode,
                                   IIconsNode animIconsNode,
                                   IIconModel iconModel,
                                   IReelsConfig reelsConfig,
                                   IIconEnumerator iconsEnumerator,
                                   bool useSounds)
                : base(container,
                       entityEngine,
                       staticIconsNode,
                       animIconsNode,
                       iconModel,
                       reelsConfig,
                       iconsEnumerator,
                       useSounds)
        {
            // Runs after the base constructor, so InternalConfig must already be set by then,
            // because the list arrays are sized from its ReelCount.
            InitHiddenEntities();
            
            _reelIndex = entityEngine.GetComponentIndex("ReelIndex");
            _lineIndex = entityEngine.GetComponentIndex("LineIndex");
            _positionIndex = entityEngine.GetComponentIndex("Position");
            _toRemoveIndex = entityEngine.GetComponentIndex("ToRemoveIndex");
        }
        
        protected override void CreateSystems()
        {
            base.CreateSystems();

            // Tracked component indices; BrakingCalculationInfo and FreeFallingIcon are the two
            // components MoveEntityTo adds to each entity it moves.
            Index[] track = new Index[]
            {
                EntityEngine.GetComponentIndex("BrakingCalculationInfo"),
                EntityEngine.GetComponentIndex("ReelIndex"),
                EntityEngine.GetComponentIndex("FreeFallingIcon")
            };

            FreeFallBeforBrakingSystem beforeBraking = new FreeFallBeforBrakingSystem(EntityEngine, EntityCacheHolder, InternalConfig, IconsEnumerator, track);
            // An UpdateOrder one below BeforeBrakingSystem's places this system directly ahead of
            // it in the update ordering.
            beforeBraking.UpdateOrder = BeforeBrakingSystem.UpdateOrder - 1;
            beforeBraking.Register();
        }

        public void StopEntity(int reel, int line, int winIndex)
        {
            // The win index for the cell is written to the enumerator before the stop command is
            // issued for that same reel and line.
            IconsEnumerator.SetWinIndex(reel, line, winIndex);
            CommandSystem.StopEntity(reel, line);
        }

        public void HideAnimEntity(Entity entity)
        {
            // The reel index selects which per-reel list receives the entity, so it must lie in
            // 0..ReelCount-1 or the list lookup throws.
            int reelIndex = entity.Get<int>(EntityEngine.GetComponentIndex("ReelIndex"));
            Vector2D position = entity.Get<Vector2D>(_positionIndex);

            // An entity carrying a ToRemoveIndex component is still reset and repositioned below,
            // but it is not kept in the hidden list.
            if (!entity.HasComponent<bool>(_toRemoveIndex))
                HiddenAnimationEntities[reelIndex].Add(entity);

            entity.AddComponent("Speed", Vector2D.Zero);
            entity.AddComponent("RelocatedFlag", 1);
            entity.AddComponent("FreeFallingIcon", true);
            // Only Y changes: it becomes the offset's Y minus half a slot height, e.g. Offset.Y 0
            // and SlotSize.Y 200 give Y -100, while X is kept.
            position.Y = InternalConfig.Offset.Y - ReelConfig.SlotSize.Y / 2;
            entity.Set(_positionIndex, position);
            // Line -1 lies outside 0..LineCount-1, so a later MoveEntityTo from this state flags
            // only the target cell in StablePositions.
            entity.Set(_lineIndex, -1);
        }

        public void HideSoundEntity(Entity entity)
        {
            // Takes the same parking steps as HideAnimEntity, but the entity goes into
            // HiddenSoundEntities instead.
            int reelIndex = entity.Get<int>(EntityEngine.GetComponentIndex("ReelIndex"));
            Vector2D position = entity.Get<Vector2D>(_positionIndex);

            if (!entity.HasComponent<bool>(_toRemoveIndex))
                HiddenSoundEntities[reelIndex].Add(entity);

            entity.AddComponent("Speed", Vector2D.Zero);
            entity.AddComponent("RelocatedFlag", 1);
            entity.AddComponent("FreeFallingIcon", true);
            position.Y = InternalConfig.Offset.Y - ReelConfig.SlotSize.Y / 2;
            entity.Set(_positionIndex, position);
            entity.Set(_lineIndex, -1);
        }

        public virtual void MoveEntityTo(Entity entity, int toLine, Vector2D speed, int duration, Func<float, float, float, float> easing)
        {
            int fromLine = entity.Get<int>(_lineIndex);

            if (fromLine >= 0 && fromLine < ReelConfig.LineCount)
            {
                StablePositions[entity.Get<int>(_reelIndex)][fromLine] = false;
            }

            if (toLine >= 0 && toLine < ReelConfig.LineCount)
            {
                StablePositions[entity.Get<int>(_reelIndex)][toLine] = false;
            }

            Vector2D position = entity.Get<Vector2D>(_positionIndex);

            // The line index changes at once while the position stays put; the captured start
            // position and the calculated target speed go into BrakingCalculationInfo.
            entity.Set(_lineIndex, toLine);

            entity.AddComponent("BrakingCalculationInfo", new BrakingCalculationInfo(position, CalculateSpeed(speed)));
            entity.AddComponent("FreeFallingIcon", true);

            // Acceleration runs from zero up to the calculated speed over the given duration,
            // shaped by the easing function.
            CommandSystem.AccelerateEntity(entity, new Vector2D(0.0f, 0.0f), CalculateSpeed(speed), duration, easing);
        }

        public bool SlotCollapsed()
        {
            // True only when every flag of every reel is true; a cell flagged false by
            // MoveEntityTo keeps this false until it is set true again.
            return StablePositions.All(reelPos => reelPos.All(p => p));
        }
        
        /// <summary>
        /// Replaces both arrays with fresh empty lists, so any entities recorded earlier are
        /// dropped from tracking.
        /// </summary>
        public void InitHiddenEntities()
        {
            HiddenAnimationEntities = new List<Entity>[InternalConfig.ReelCount];
            for (var i = 0; i < InternalConfig.ReelCount; ++i)
            {
                HiddenAnimationEntities[i] = new List<Entity>();
            }
            
            HiddenSoundEntities= new List<Entity>[InternalConfig.ReelCount];
            for (var i = 0; i < InternalConfig.ReelCount; ++i)
            {
                HiddenSoundEntities[i] = new List<Entity>();
            }
        }
    }
}
