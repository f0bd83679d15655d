/*
 * Animates a collapse by sliding every icon one reel to the right. A new column for the current
 * round enters from a virtual reel -1, and the column pushed past the last reel is removed. On
 * entering CollapseState a deferred shift runs in parallel with the state's existing enter action.
 * In order, the shift creates and registers the new column, selects the entities in range and
 * re-indexes them one reel over, tweens their positions, then unregisters the ones left beyond the
 * last reel. After that the group's collapse counter is incremented. State-machine listener
 * overrides show or hide a multiplier node for one free-spins mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using reelengine.pcl.src.GameComponentsProviders;
using Scene = Pulse.Scene;
using Index = Pulse.Entities.Index;

namespace Solrivex.Machines.Slots.GameComponentsProviders.FreeFallGameComponentProviders
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    internal class ShiftReelsAnimationProvider : StateMachineListener
    {
        #region Const
        /// <summary>
        /// Reel index -1 is the column just left of reel 0 where each collapse's new icons are
        /// created.
        /// </summary>
        protected const int InitialEntityReel = -1;
        #endregion

        protected readonly Scene.Node MultiplierNode;
        protected readonly IFreeSpinsModeProvider ModeProvider;
        protected readonly string UniqueFsMode;
        protected readonly int ShiftDuration;

        protected readonly ReelsEngine Engine;
        /// <summary>
        /// The entity query filters on all five of these components, so only entities carrying
        /// every one of them take part in a shift.
        /// </summary>
        protected readonly List<Index> Indexes;
        protected readonly Index PositionIndex;
        protected readonly Index ReelIndex;
        protected readonly Index LineIndex;
        protected readonly Index DrawableIndex;
        protected readonly Index EnumerationInd;
        protected readonly Index ShiftIconIndex;
        protected readonly IReelsConfig ReelsConfig;
        #region ctor

        
        public ShiftReelsAnimationProvider(ServiceContainer container, 
            string uniqueFsMode = "7", int shiftDuration = 1000)
            : base(container)
        {

            UniqueFsMode = uniqueFsMode;
            ShiftDuration = shiftDuration;

            var gameResourceProvider = container.GetService<IGameResourcesProvider>();
            MultiplierNode = gameResourceProvider.SlotNode.FindById<Scene::Node>("multiplier");
            ModeProvider = container.GetService<Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins.IFreeSpinsModeProvider>();

            Engine = container.GetService<ISlotGameEngineProvider>().GameEngine as ReelsEngine;
            ReelsConfig = container.GetService<IReelsConfigProvider>().ReelsConfig;
            ShiftIconIndex = Engine.EntityEngine.GetComponentIndex("ShiftIcon");
            PositionIndex = Engine.EntityEngine.GetComponentIndex("Position");
            ReelIndex = Engine.EntityEngine.GetComponentIndex("ReelIndex");
            LineIndex = Engine.EntityEngine.GetComponentIndex("LineIndex");
            DrawableIndex = Engine.EntityEngine.GetComponentIndex("DrawableIndex");
            EnumerationInd = Engine.EntityEngine.GetComponentIndex("EnumerationIndex");
            // EnumerationInd appears here without ShiftIconIndex; ShiftIcon is a temporary marker
            // added and removed during re-indexing.
            Indexes = new List<Index> { DrawableIndex, ReelIndex, LineIndex, EnumerationInd, PositionIndex };

            var provider = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            // The existing action keeps running alongside the shift, and a null one becomes an
            // empty action. LazyAction defers building the shift until the state is entered, so it
            // reads that moment's CurrentResponse.
            provider.CollapseState.EnterAction = new ParallelAction(
                provider.CollapseState.EnterAction ?? new EmptyIntervalAction(), 
                new LazyAction(() => GetShiftAction(provider.CurrentResponse)));
        }
        #endregion

        #region overrides
        public override void OnScatterExited(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            // Shows the multiplier only when the active free-spins mode equals UniqueFsMode ("7"
            // by default).
            ChangeMultiplierState("show", MultiplierNode != null && ModeProvider != null && ModeProvider.CurrentMode == UniqueFsMode);
        }

        public override void OnFreeSpinRecoveryEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            // During recovery the mode comes from the symbol id of the response's marker group
            // instead of ModeProvider.CurrentMode.
            var marker = currentResponse.SpecialSymbolGroups.FirstOrDefault(s => s.Type == ModeProvider.GroupMarker);
            ChangeMultiplierState("show", MultiplierNode != null && ModeProvider != null && marker !=null && marker.SymbolId.ToString() == UniqueFsMode);
        }

        public override void OnEndFreeSpinsPopupEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            // Hides the multiplier at the end of free spins whenever the node exists, regardless
            // of mode.
            ChangeMultiplierState("hide", MultiplierNode != null);
        }
        #endregion

        #region shifting reels
        protected virtual AbstractIntervalAction GetShiftAction(ISpinResponse response)
        {
            // Responses without collapse data get an empty action, so the state's own enter action
            // runs alone.
            var group = response.AdditionalData as InternalCollapsingSpecGroup;
            if (group != null)
            {
                // The response's win lines are overwritten with this round's lines, using an empty
                // list when the round has none, so later consumers see the current round.
                response.WinLines = group.CurrentRound.WinLines ?? new List<Line>();
                return new SequenceIntervalAction(
                    ChangeEntitiesPosition(group),
                    new FuncIntervalAction(() => group.CollapsingCounter++));
            }
            return new EmptyIntervalAction();
        }

        protected AbstractIntervalAction ChangeEntitiesPosition(InternalCollapsingSpecGroup group)
        {
            // The new column is registered before the query below, so it is moved along with the
            // existing icons.
            CreateAdditionalEntities(group);

            var entities = Engine.EntityEngine.GetEntities(
                    Engine.EntityEngine.GetFilterByIndex(Indexes.ToArray()))
                .Array.Where(x => x.Get<int>(ReelIndex) >= InitialEntityReel && x.Get<int>(ReelIndex) < ReelsConfig.ReelCount
                    && x.Get<int>(LineIndex) >= 0 && x.Get<int>(LineIndex) < ReelsConfig.LineCount)
                .ToArray();
            var actions = new List<AbstractIntervalAction>();
            var offSetPos = GetOffsetBetweenEntities(entities);
            entities.ForEach(entity =>
                actions.Add(new InterpolateIntervalAction<Vector2D>().WithParameters(ShiftDuration,
                    entity.Get<Vector2D>(PositionIndex),
                    entity.Get<Vector2D>(PositionIndex) + offSetPos,
                    Vector2D.LinearInterpolation,
                    d =>
                    {
                        entity.Set(PositionIndex, d);
                    })));
            var parallelAction = new ParallelIntervalAction(actions);
            // Re-indexing runs before the tween and deletion after it, so the deletion sees
            // entities already moved to index ReelCount.
            return new SequenceIntervalAction(
                new FuncIntervalAction(()=> SetActualIndexes(entities)),
                parallelAction,
                new FuncIntervalAction(()=> DeleteNeedlessEntities(entities)));
        }

        protected void CreateAdditionalEntities(InternalCollapsingSpecGroup group)
        {
            var offset = Engine.InternalConfig.ReelsOffset[0];
            for (var i = 0; i < ReelsConfig.LineCount; ++i)
            {
                // NewReels is indexed by line, giving one drawable id per row of the incoming
                // column.
                CreateEntity(i, group.CurrentRound.NewReels[i], new Vector2D(offset.X - Engine.ReelConfig.SymbolSize.X, Engine.ReelConfig.SymbolSize.Y * i + offset.Y)).Register();
            }    
        }

        protected void SetActualIndexes(Entity[] entities)
        {
            // Walks reels from -1 upward and moves each found entity to reel+1. The ShiftIcon tag
            // keeps the same entity from being found again when the loop reaches reel+1.
            for (var reelInd = InitialEntityReel; reelInd < ReelsConfig.ReelCount; reelInd++)
            {
                for (var lineInd = 0; lineInd < ReelsConfig.LineCount; lineInd++)
                {
                    var entity = entities.FirstOrDefault(item => item.Get<int>(ReelIndex) == reelInd && item.Get<int>(LineIndex) == lineInd && !item.HasComponent<bool>(ShiftIconIndex));
                    if (entity != null)
                    {
                        // The lookup runs before the Set below, so it finds the entity that held
                        // reel+1 before the shift, and its EnumerationIndex is passed on to the
                        // newcomer.
                        var oldEntity = entities
                            .FirstOrDefault(item => item.Get<int>(ReelIndex) == reelInd + 1 && item.Get<int>(LineIndex) == lineInd);
                        entity.Set(ReelIndex, reelInd + 1);
                        entity.AddComponent("ShiftIcon", true);
                        if (oldEntity != null)
                        {
                            entity.Set(EnumerationInd, oldEntity.Get<uint>(EnumerationInd));
                        }
                    }
                }
            }
            // A second pass clears the tag. Only entities still inside the reel range replace the
            // animation and sound cache entries, so those pushed to ReelCount are left out.
            entities.ForEach(item =>
            {
                if (item.HasComponent<bool>(ShiftIconIndex))
                {
                    item.RemoveComponent("ShiftIcon");
                    if (item.Get<int>(ReelIndex) < ReelsConfig.ReelCount)
                    {
                        Engine.EntityCacheHolder.ReplaceAnimationEntity(item.Get<int>(ReelIndex), item.Get<int>(LineIndex), item);
                        Engine.EntityCacheHolder.ReplaceSoundEntity(item.Get<int>(ReelIndex), item.Get<int>(LineIndex), item);
                    }
                }
            });
        }

        protected void DeleteNeedlessEntities(Entity[] entities)
        {
            // Index ReelCount is one past the last reel, where re-indexing leaves the column
            // pushed off the right edge.
            var deleteReelInd = ReelsConfig.ReelCount;

            var list = entities.Where(x => x.Get<int>(ReelIndex) == deleteReelInd);
            list.ForEach(x => x.Unregister());
        }
        #endregion

        #region additional Entity

        /// <summary>
        /// A new entity starts at reel -1 with EnumerationIndex 0 and is not registered here; the
        /// caller registers it.
        /// </summary>
        protected Entity CreateEntity(int line, int drawableId, Vector2D position)
        {
            var entity = new Entity(Engine.EntityEngine);
            entity.AddComponent("DrawableIndex", drawableId);
            entity.AddComponent("ReelIndex", InitialEntityReel);
            entity.AddComponent("LineIndex", line);
            entity.AddComponent("Visible", true);
            entity.AddComponent<uint>("EnumerationIndex", 0);
            entity.AddComponent("Position", position);
            return entity;
        }

        protected Vector2D GetOffsetBetweenEntities(Entity[] entities,  int firtsReel = 0, int firstLine = 0, int secondReel = 1, int secondLine = 0)
        {
            var firstEntity = entities.FirstOrDefault(x => x.Get<int>(ReelIndex) == firtsReel && x.Get<int>(LineIndex) == firstLine);
            var firstPosition = firstEntity.Get<Vector2D>(PositionIndex);
            var secondEntity = entities.FirstOrDefault(x => x.Get<int>(ReelIndex) == secondReel && x.Get<int>(LineIndex) == secondLine);
            var secondPosition = secondEntity.Get<Vector2D>(PositionIndex);
            return secondPosition - firstPosition;
        }
        #endregion

        #region multiplier
        /// <summary>
        /// The event is sent only when the caller's condition holds; otherwise the node is left
        /// unchanged.
        /// </summary>
        private void ChangeMultiplierState(string stateName, bool isAllConditionsPerformed = true)
        {
            if (isAllConditionsPerformed)
            {
                MultiplierNode.StateMachine.SendEvent(new ParamEvent<string>(stateName));
            }
        }
        #endregion
    }

    
}
