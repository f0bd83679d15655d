/*
 * Extends a multi-scene reel engine so individual icon entities can be parked off the reel or sent
 * falling to another line, and reports when all cells are stable again. Hidden entities get line
 * -1, a fixed Y position and zero speed, and they are kept in per-reel lists unless marked with
 * ToRemoveIndex. MoveEntityTo adds the BrakingCalculationInfo and FreeFallingIcon components that
 * the braking system created in CreateSystems tracks, then issues an acceleration command.
 * StablePositions is the shared state: moves clear flags for both affected cells, and
 * SlotCollapsed reads whether all flags are set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.FreeFallReelsEngine.Systems;
using Pulse;
using Pulse.Entities;
using ReelEngine.EntityComponents;
using ReelEngine.GameComponents;
using Index = Pulse.Entities.Index;

namespace Solrivex.Machines.Slots.Common.CollapseReelEngine
{
    public class CollapseReelsEngineV2 : MultiSceneReelsEngineV2
    {
        /// <summary>
        /// Holds the braking system created in CreateSystems, so it is null before that method
        /// runs; subclasses can swap it through the protected setter.
        /// </summary>
        public FreeFallBeforBrakingSystemV2 FreeFallBrakingSystem { get; protected set;}
        
        /// <summary>
        /// Per-reel lists of parked entities, indexed by ReelIndex and sized to
        /// InternalConfig.ReelCount.
        /// </summary>
        public List<Entity>[] HiddenAnimationEntities;
        public List<Entity>[] HiddenSoundEntities;

        private readonly Index _reelIndex;
        private readonly Index _lineIndex;
        private readonly Index _positionIndex;
        private readonly Index _toRemoveIndex;

        /// <summary>
        /// The optional icon limits, animated icons and animation name pass to the base constructor
        /// unchanged.
        /// </summary>
        public CollapseReelsEngineV2(ServiceContainer container,
                                      Engine entityEngine,
                                      IIconsNode staticIconsNode,
                                      IIconsNode animIconsNode,
                                      IIconModel iconModel,
                                      IReelsConfig reelsConfig,
                                      IIconEnumerator iconsEnumerator,
                                      bool useSounds,
                                      Dictionary<int, int> iconsLimits = null,
                                      List<int> animatedIcons = null,
                                      string animName = "")
                                      : base(container,
                                             entityEngine,
                                             staticIconsNode,
                                             animIconsNode,
                                             iconModel,
                                             reelsConfig,
                                             iconsEnumerator,
                                             useSounds,
                                             iconsLimits,
                                             animatedIcons,
                                             animName)
        {
            // InternalConfig must be available once the base constructor returns, because it sizes
            // the per-reel list arrays.
            InitHiddenEntities();
            
            _reelIndex = entityEngine.GetComponentIndex("ReelIndex");
            _lineIndex = entityEngine.GetComponentIndex("LineIndex");
            _positionIndex = entityEngine.GetComponentIndex("Position");
            _toRemoveIndex = entityEngine.GetComponentIndex("ToRemoveIndex");
        }
        
        protected override void CreateSystems()
        {
            base.CreateSystems();

            // These component indices define which entities the braking system handles: those with
            // braking info, a reel index and the falling flag.
            Index[] track = new Index[]
            {
                EntityEngine.GetComponentIndex("BrakingCalculationInfo"),
                EntityEngine.GetComponentIndex("ReelIndex"),
                EntityEngine.GetComponentIndex("FreeFallingIcon")
            };

            FreeFallBrakingSystem = new FreeFallBeforBrakingSystemV2(EntityEngine, EntityCacheHolder, InternalConfig, IconsEnumerator, track);
            // Given an UpdateOrder one below BeforeBrakingSystem's, so it sits directly ahead of
            // that system in the update ordering.
            FreeFallBrakingSystem.UpdateOrder = BeforeBrakingSystem.UpdateOrder - 1;
            FreeFallBrakingSystem.Register();
        }

        public void StopEntity(int reel, int line, int winIndex)
        {
            // Writes the win index for the cell into the enumerator first, then commands that reel
            // and line to stop.
            IconsEnumerator.SetWinIndex(reel, line, winIndex);
            CommandSystem.StopEntity(reel, line);
        }

        public void HideAnimEntity(Entity entity)
        {
            // The ReelIndex value picks the per-reel list and must be within 0..ReelCount-1.
            int reelIndex = entity.Get<int>(EntityEngine.GetComponentIndex("ReelIndex"));
            Vector2D position = entity.Get<Vector2D>(_positionIndex);

            // Entities marked with ToRemoveIndex still get the reset below but are left out of the
            // list.
            if (!entity.HasComponent<bool>(_toRemoveIndex))
                HiddenAnimationEntities[reelIndex].Add(entity);

            entity.AddComponent("Speed", Vector2D.Zero);
            entity.AddComponent("RelocatedFlag", 1);
            entity.AddComponent("FreeFallingIcon", true);
            // Y becomes Offset.Y minus half of SlotSize.Y, e.g. 50 - 160 / 2 = -30, while X keeps
            // its current value.
            position.Y = InternalConfig.Offset.Y - ReelConfig.SlotSize.Y / 2;
            entity.Set(_positionIndex, position);
            // Line -1 is outside the valid line range, so a later move from here does not touch
            // StablePositions for the source cell.
            entity.Set(_lineIndex, -1);
        }

        public void HideSoundEntity(Entity entity)
        {
            // Follows the same parking steps as HideAnimEntity, but the entity is recorded in
            // HiddenSoundEntities.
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

            // The line index is updated before the entity moves, so line lookups see the target
            // line while the icon is still travelling.
            entity.Set(_lineIndex, toLine);

            // The start position and the speed computed by CalculateSpeed are stored for the
            // braking system; CalculateSpeed runs again for the acceleration command.
            entity.AddComponent("BrakingCalculationInfo", new BrakingCalculationInfo(position, CalculateSpeed(speed)));
            entity.AddComponent("FreeFallingIcon", true);

            // Accelerates from zero to the calculated speed over duration, following the given
            // easing.
            CommandSystem.AccelerateEntity(entity, new Vector2D(0.0f, 0.0f), CalculateSpeed(speed), duration, easing);
        }

        public bool SlotCollapsed()
        {
            // Stays false while any cell of any reel is flagged unstable; with no reels or no
            // lines the result is true.
            return StablePositions.All(reelPos => reelPos.All(p => p));
        }

        /// <summary>
        /// Builds fresh empty lists for every reel, discarding anything recorded before.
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
