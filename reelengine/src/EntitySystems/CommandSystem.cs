/*
 * Collects reel, symbol and animation commands from callers and runs them later, when the system's
 * Update is called, instead of at call time. Each public method logs and queues a closure. Update
 * empties the queue in first-in, first-out order. The private Internal methods find matching
 * entities in cached entity arrays by their reel and line components, then attach or remove
 * components such as Speed, MaxSpeed, AccelerationInterpolate, BrakingCalculationInfo,
 * PositionInterpolate and DrawAnimation. Reel-wide commands walk the config's LineCount rows,
 * shifted by AdditionalUpLines, so rows above the visible window get negative line indices.
 */
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Index = Pulse.Entities.Index;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.EntityComponents;
using ReelEngine.GameComponents;
using reelengine.pcl;
using reelengine.pcl.src;
using reelengine.pcl.src.DefaultGame;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ReelEngine.EntitySystems
{
    public class CommandSystem : AbstractSystem
    {
        /// <summary>
        /// Pending commands. The public methods fill it and Update empties it, so a command has no
        /// effect until the next Update.
        /// </summary>
        private readonly Queue<Action> _routineQueue;
        /// <summary>
        /// Supplies LineCount, AdditionalUpLines and the per-reel start easing used by the
        /// accelerate paths.
        /// </summary>
        private readonly InternalReelsConfig _reelsConfig;

        /// <summary>
        /// Component indexes are resolved once here, so most lookups in the commands do not resolve
        /// a name again. Except markers are the exception: they are resolved by name on each check.
        /// </summary>
        private readonly Index _lineIndex;
        private readonly Index _reelIndex;
        private readonly Index _positionIndex;
        private readonly Index _maxSpeedIndex;
        private readonly Index _drawIndex;
        private readonly Index _stickyIcon;

        /// <summary>
        /// Every entity carrying ReelIndex. Despite the name, the move, accelerate and line-index
        /// commands all search this holder.
        /// </summary>
        private readonly IArrayHolder<Entity> _toStart;
        /// <summary>
        /// Only entities that have Speed, Position and ReelIndex. Stop commands therefore never
        /// match an entity without a Speed component.
        /// </summary>
        private readonly IArrayHolder<Entity> _toStop;

        private readonly Index _processAnimationIndex;
        /// <summary>
        /// Entities carrying ProcessAnimation. Their action sets receive the icon enter actions
        /// when an animation starts.
        /// </summary>
        private readonly IArrayHolder<Entity> _toAnimate;

        private readonly Index _alwaysSingleSpinningIndex;
        private readonly Index _singleSpinningIndex;

        /// <summary>
        /// speedIndex is kept local because it is only needed to build the stop filter.
        /// </summary>
        public CommandSystem(Engine engine, InternalReelsConfig reelsConfig, ISlotGame slotGame) : base(engine)
        {
            _reelsConfig = reelsConfig;

            _routineQueue = new Queue<Action>();

            var speedIndex = Engine.GetComponentIndex("Speed");
            _lineIndex = engine.GetComponentIndex("LineIndex");
            _alwaysSingleSpinningIndex = engine.GetComponentIndex("AlwaysSingleSpinning");
            _singleSpinningIndex = engine.GetComponentIndex("SingleSpinningIndex");
            _reelIndex = engine.GetComponentIndex("ReelIndex");
            _maxSpeedIndex = engine.GetComponentIndex("MaxSpeed");
            _positionIndex = engine.GetComponentIndex("Position");
            _drawIndex = engine.GetComponentIndex("DrawableIndex");
            _stickyIcon = engine.GetComponentIndex("StickyIcon");

            _processAnimationIndex = engine.GetComponentIndex("ProcessAnimation");

            // The holders are fetched once here. Each command reads their Array when it runs, not
            // when it is queued.
            _toStart = Engine.GetEntities(Engine.GetFilterByIndex(_reelIndex));
            _toStop = Engine.GetEntities(Engine.GetFilterByIndex(speedIndex, _positionIndex, _reelIndex));
            _toAnimate = Engine.GetEntities(Engine.GetFilterByIndex(_processAnimationIndex));
        }

        /// <summary>
        /// The lines are given by the caller rather than taken from the config. Each listed line
        /// goes through the spinning path and skips sticky entities, but except markers and
        /// AlwaysSingleSpinning are not checked.
        /// </summary>
        public void AccelerateSingleSpinningReel(int reel, Vector2D startSpeed, Vector2D endSpeed, float time,
            List<int> lines)
        {
            ReelEngineTestLogger.AddTestLog("Command System: accelerate reel " + reel);
            _routineQueue.Enqueue(() =>
                InternalAccelerateSingleSpinningReel(reel, startSpeed, endSpeed, time, lines));
        }

        /// <summary>
        /// exceptMarkers are names of bool components. An entity with any of them present and true
        /// is left alone. For example, passing "Held" skips every symbol whose Held component is
        /// true.
        /// </summary>
        public void AccelerateReel(int reel, Vector2D startSpeed, Vector2D endSpeed, float time,
            params string[] exceptMarkers)
        {
            ReelEngineTestLogger.AddTestLog("Command System: accelerate reel " + reel);
            _routineQueue.Enqueue(() => InternalAccelerateReel(reel, startSpeed, endSpeed, time, exceptMarkers));
        }

        /// <summary>
        /// toPosition is an offset added to each symbol's current position, not an absolute target.
        /// duration becomes the interpolation's Duration.
        /// </summary>
        public void MoveReel(int reel, Vector2D toPosition, int duration)
        {
            ReelEngineTestLogger.AddTestLog($"Command System: move reel {reel} to position {toPosition}");
            _routineQueue.Enqueue(() => InternalMoveReel(reel, toPosition, duration));
        }

        /// <summary>
        /// Moves every entity at this reel and line, which can be more than one, by the same
        /// offset.
        /// </summary>
        public void MoveEntity(int reel, int line, Vector2D toPosition, int duration)
        {
            ReelEngineTestLogger.AddTestLog($"Command System: move entity {reel} {line} to position {toPosition}");
            _routineQueue.Enqueue(() => InternalMoveEntity(reel, line, toPosition, duration));
        }

        /// <summary>
        /// Moves one known entity without any reel or line search.
        /// </summary>
        public void MoveSingleEntity(Entity entity, Vector2D toPosition, int duration)
        {
            ReelEngineTestLogger.AddTestLog($"Command System: move entity to position {toPosition}");
            _routineQueue.Enqueue(() => InternalMoveSingleEntity(entity, toPosition, duration));
        }

        /// <summary>
        /// Normal-path acceleration for all entities at a reel and line. Sticky and
        /// AlwaysSingleSpinning rules apply, but there are no except markers.
        /// </summary>
        public void AccelerateEntity(int reel, int line, Vector2D startSpeed, Vector2D endSpeed,
            float time)
        {
            _routineQueue.Enqueue(() =>
                InternalAccelerateEntity(reel, line, startSpeed, endSpeed, time));
        }

        /// <summary>
        /// Spinning-path acceleration. It sets SingleSpinningIndex to true on every non-sticky
        /// entity at this reel and line.
        /// </summary>
        public void AccelerateSpinningEntity(int reel, int line, Vector2D startSpeed, Vector2D endSpeed,
            float time)
        {
            _routineQueue.Enqueue(() =>
                InternalAccelerateSpinningEntity(reel, line, startSpeed, endSpeed, time));
        }

        /// <summary>
        /// The caller supplies the easing instead of the reel's start easing from the config.
        /// </summary>
        public void AccelerateEntity(Entity entity, Vector2D startSpeed, Vector2D endSpeed, float time,
            Func<float, float, float, float> easing)
        {
            _routineQueue.Enqueue(() =>
                InternalAccelerateEntity(entity, startSpeed, endSpeed, time, easing));
        }

        /// <summary>
        /// Stopping only sets up braking data. Speed is not changed when the queued call runs.
        /// </summary>
        public void StopReel(int reel)
        {
            ReelEngineTestLogger.AddTestLog("Command System: stop reel " + reel);
            _routineQueue.Enqueue(() => InternalStopReel(reel));
        }
        
        public void StopEntity(int reel, int line)
        {
            _routineQueue.Enqueue(() => InternalStopEntity(reel, line));
        }

        /// <summary>
        /// Reel, line and draw id are read now for the log only. The queued call reads the draw id
        /// again when it runs.
        /// </summary>
        public void StartAnimation(Entity entity, string animation, Func<int, List<Node>> getIconsFunc)
        {
            var reel = entity.Get<int>(_reelIndex);
            var line = entity.Get<int>(_lineIndex);
            var entityId = entity.Get<int>(_drawIndex);

            ReelEngineTestLogger.AddTestLog(
                $"Command System: start animation on entity, reel: {reel}, line: {line}, drawId:{entityId}, animName: {animation}");

            _routineQueue.Enqueue(() => InternalStartAnimation(entity, animation, getIconsFunc));
        }

        /// <summary>
        /// The queued call attaches a zero-duration empty action and does not use animation or
        /// getIconsFunc.
        /// </summary>
        public void StartAnimationInSingleIcon(Entity entity, string animation, Func<int, List<Node>> getIconsFunc)
        {
            var reel = entity.Get<int>(_reelIndex);
            var line = entity.Get<int>(_lineIndex);
            var entityId = entity.Get<int>(_drawIndex);

            ReelEngineTestLogger.AddTestLog(
                $"Command System: start animation on entity, reel: {reel}, line: {line}, drawId:{entityId}, animName: {animation}");

            _routineQueue.Enqueue(() => InternalStartAnimationInSingleIcon(entity, animation, getIconsFunc));
        }

        public void StopAnimation(Entity entity, string animation, Func<int, List<Node>> getIconsFunc)
        {
            var reel = entity.Get<int>(_reelIndex);
            var line = entity.Get<int>(_lineIndex);
            var entityId = entity.Get<int>(_drawIndex);

            ReelEngineTestLogger.AddTestLog(
                $"Command System: stop animation on entity, reel: {reel}, line: {line}, drawId:{entityId}, animName: {animation}");

            _routineQueue.Enqueue(() => InternalStopAnimation(entity, animation, getIconsFunc));
        }

        public void StopAnimationInSingleIcon(Entity entity, string animation, Func<int, List<Node>> getIconsFunc)
        {
            var reel = entity.Get<int>(_reelIndex);
            var line = entity.Get<int>(_lineIndex);
            var entityId = entity.Get<int>(_drawIndex);

            ReelEngineTestLogger.AddTestLog(
                $"Command System: stop animation on entity, reel: {reel}, line: {line}, drawId:{entityId}, animName: {animation}");

            _routineQueue.Enqueue(() => InternalStopAnimationInSingleIcon(entity, animation, getIconsFunc));
        }

        /// <summary>
        /// Arbitrary work joins the same queue, so it runs in order with the built-in commands.
        /// </summary>
        public void Execute(Action routine)
        {
            _routineQueue.Enqueue(routine);
        }

        /// <summary>
        /// Count is checked again on each pass, so a routine queued by another routine during this
        /// loop still runs in the same Update. Null entries are skipped.
        /// </summary>
        public override void Update(GameTime time)
        {
            while (_routineQueue.Count > 0)
            {
                var cmd = _routineQueue.Dequeue();
                cmd?.Invoke();
            }
        }

        /// <summary>
        /// Example: with LineCount 5 and AdditionalUpLines 1, the loop moves lines -1 through 3.
        /// </summary>
        private void InternalMoveReel(int reel, Vector2D toPosition, int time)
        {
            for (var line = 0; line < _reelsConfig.LineCount; line++)
            {
                var lineIndex = (int) (line - _reelsConfig.AdditionalUpLines);
                InternalMoveEntity(reel, lineIndex, toPosition, time);
            }
        }

        public void UpdateReelEntitiesLineIndex(int reel, int offset)
        {
            // Each entity of the reel moves by offset once.
            var entities = _toStart.Array;
            for (var i = 0; i < entities.Length; i++)
                if (entities[i].Get<int>(_reelIndex) == reel)
                {
                    var lineIndex = entities[i].Get<int>(_lineIndex);
                    entities[i].Set(_lineIndex, lineIndex + offset);
                }
        }

        /// <summary>
        /// Each matching entity gets its own interpolation from its current position to that
        /// position plus toPosition.
        /// </summary>
        private void InternalMoveEntity(int reel, int line, Vector2D toPosition, int time)
        {
            var entities = _toStart.Array;
            for (var i = 0; i < entities.Length; i++)
            {
                if (entities[i].Get<int>(_reelIndex) == reel && entities[i].Get<int>(_lineIndex) == line)
                {
                    var moveVector = entities[i].Get<Vector2D>(_positionIndex);
                    var interpolateAction = new InterpolateIntervalAction<Vector2D>
                    {
                        Duration = time,
                        StartValue = moveVector,
                        EndValue = moveVector + toPosition,
                        InterpolateFunction = Vector2D.LinearInterpolation
                    };

                    // Begin is called before the action is attached, so the interpolation starts
                    // at this point.
                    interpolateAction.Begin();

                    entities[i].AddComponent("PositionInterpolate", interpolateAction);
                }
            }
        }

        /// <summary>
        /// Same interpolation as InternalMoveEntity, applied to one entity.
        /// </summary>
        private void InternalMoveSingleEntity(Entity entity, Vector2D toPosition, int time)
        {
            var moveVector = entity.Get<Vector2D>(_positionIndex);
            var interpolateAction = new InterpolateIntervalAction<Vector2D>
            {
                Duration = time,
                StartValue = moveVector,
                EndValue = moveVector + toPosition,
                InterpolateFunction = Vector2D.LinearInterpolation
            };

            interpolateAction.Begin();

            entity.AddComponent("PositionInterpolate", interpolateAction);
        }

        /// <summary>
        /// Walks the same shifted line range as InternalMoveReel and passes the except markers down
        /// to each line.
        /// </summary>
        private void InternalAccelerateReel(int reel, Vector2D startSpeed, Vector2D endSpeed, float time,
            params string[] exceptMarkers)
        {
            for (var line = 0; line < _reelsConfig.LineCount; line++)
            {
                var lineIndex = (int) (line - _reelsConfig.AdditionalUpLines);
                InternalAccelerateEntity(reel, lineIndex, startSpeed, endSpeed, time, exceptMarkers);
            }
        }

        /// <summary>
        /// Runs the spinning path for each listed line in list order. An empty list does nothing.
        /// </summary>
        private void InternalAccelerateSingleSpinningReel(int reel, Vector2D startSpeed, Vector2D endSpeed, float time,
            List<int> lines)
        {
            foreach (var line in lines)
            {
                InternalAccelerateSpinningEntity(reel, line, startSpeed, endSpeed, time);
            }
        }

        /// <summary>
        /// Three filters apply. The reel and line must match. The entity must not be sticky,
        /// meaning StickyIcon is absent or false. No except marker may be true. With an empty
        /// exceptMarkers array, All returns true and only the first two filters apply.
        /// </summary>
        private void InternalAccelerateEntity(int reel, int line, Vector2D startSpeed, Vector2D endSpeed, float time,
            params string[] exceptMarkers)
        {
            var entities = _toStart.Array;
            for (var i = 0; i < entities.Length; i++)
            {
                var entity = entities[i];
                if (entity.Get<int>(_reelIndex) == reel && entity.Get<int>(_lineIndex) == line &&
                    (!entity.HasComponent<bool>(_stickyIcon) || !entity.Get<bool>(_stickyIcon)) &&
                    exceptMarkers.All(marker =>
                        !entity.HasComponent<bool>(Engine.GetComponentIndex(marker))
                        || !entity.Get<bool>(Engine.GetComponentIndex(marker))
                    )
                )
                {
                    // Entities flagged AlwaysSingleSpinning get the spinning path even when the
                    // whole reel is accelerated. The others take the normal path, which sets
                    // SingleSpinningIndex to false.
                    if (entity.HasComponent<bool>(_alwaysSingleSpinningIndex) && entity.Get<bool>(_alwaysSingleSpinningIndex))
                    {
                        // Set is used when the component already exists and AddComponent
                        // otherwise. Either way, SingleSpinningIndex ends up true.
                        if (entity.HasComponent<bool>(_singleSpinningIndex))
                        {
                            entity.Set(_singleSpinningIndex, true);
                        }
                        else
                            entity.AddComponent("SingleSpinningIndex", true);
                        InternalAccelerateSpinningEntity(entity, startSpeed, endSpeed, time,
                            _reelsConfig.GetStartEasing(reel));
                    }
                    else
                        InternalAccelerateEntity(entity, startSpeed, endSpeed, time, _reelsConfig.GetStartEasing(reel));
                }
            }
        }
        
        /// <summary>
        /// Spinning-path start. Any BrakingInterpolate left from an earlier stop is removed first.
        /// Speed starts at startSpeed, MaxSpeed holds endSpeed, and RelocatedFlag is reset to 0.
        /// The speed change itself is handled by the attached SpeedInterpolation over time with the
        /// given easing.
        /// </summary>
        private void InternalAccelerateSpinningEntity(Entity entity, Vector2D startSpeed, Vector2D endSpeed, float time,
            Func<float, float, float, float> easing)
        {
            var accelerateSpeedInterpolation = new SpeedInterpolation
            (
                time,
                startSpeed,
                endSpeed,
                Vector2D.LinearInterpolation,
                easing
            );

            entity.RemoveComponent("BrakingInterpolate");
            entity.AddComponent("Speed", startSpeed);
            entity.AddComponent("MaxSpeed", endSpeed);
            entity.AddComponent("RelocatedFlag", 0);
            entity.AddComponent("AccelerationInterpolate", accelerateSpeedInterpolation);
            entity.AddComponent("SingleSpinningIndex", true);
        }

        /// <summary>
        /// Searches the whole reel-index holder, so every non-sticky entity at this reel and line
        /// is accelerated with the reel's start easing.
        /// </summary>
        private void InternalAccelerateSpinningEntity(int reel, int line, Vector2D startSpeed, Vector2D endSpeed,
            float time)
        {
            var entities = _toStart.Array;
            for (var i = 0; i < entities.Length; i++)
            {
                if (entities[i].Get<int>(_reelIndex) == reel && entities[i].Get<int>(_lineIndex) == line && 
                    (!entities[i].HasComponent<bool>(_stickyIcon) || !entities[i].Get<bool>(_stickyIcon)))
                {
                    var entity = entities[i];
                    InternalAccelerateSpinningEntity(entity, startSpeed, endSpeed, time,
                        _reelsConfig.GetStartEasing(reel));
                }
            }
        }

        /// <summary>
        /// The normal acceleration path, also used by the public overload that takes an entity. It
        /// is virtual so a subclass can replace it. It removes braking, sets SingleSpinningIndex to
        /// false, and attaches the same speed components as the spinning path.
        /// </summary>
        protected virtual void InternalAccelerateEntity(Entity entity, Vector2D startSpeed, Vector2D endSpeed,
            float time,
            Func<float, float, float, float> easing)
        {
            entity.RemoveComponent("BrakingInterpolate");
            entity.AddComponent("SingleSpinningIndex", false);
            var accelerateSpeedInterpolation = new SpeedInterpolation
            (
                time,
                startSpeed,
                endSpeed,
                Vector2D.LinearInterpolation,
                easing
            );

            entity.AddComponent("Speed", startSpeed);
            entity.AddComponent("MaxSpeed", endSpeed);
            entity.AddComponent("RelocatedFlag", 0);
            entity.AddComponent("AccelerationInterpolate", accelerateSpeedInterpolation);
        }

        /// <summary>
        /// Stops every line in the shifted range from -AdditionalUpLines up to LineCount -
        /// AdditionalUpLines - 1.
        /// </summary>
        private void InternalStopReel(int reel)
        {
            for (var line = 0; line < _reelsConfig.LineCount; line++)
            {
                var lineIndex = (int) (line - _reelsConfig.AdditionalUpLines);
                InternalStopEntity(reel, lineIndex);
            }
        }

        /// <summary>
        /// Only entities in the holder that has Speed and Position are searched. That guarantees
        /// the components the braking setup reads, except MaxSpeed.
        /// </summary>
        private void InternalStopEntity(int reel, int line)
        {
            var entities = _toStop.Array;
            for (var i = 0; i < entities.Length; i++)
            {
                if (entities[i].Get<int>(_reelIndex) == reel && entities[i].Get<int>(_lineIndex) == line)
                {
                    InternalStopEntity(entities[i]);
                }
            }
        }

        /// <summary>
        /// Acceleration is removed first so the two interpolations do not both act. Position and
        /// MaxSpeed are captured when the command runs and stored as the starting point for
        /// braking. MaxSpeed must already be on the entity for Get to read it.
        /// </summary>
        private void InternalStopEntity(Entity entity)
        {
            entity.RemoveComponent("AccelerationInterpolate");
            var initialPosition = entity.Get<Vector2D>(_positionIndex);
            var maxSpeed = entity.Get<Vector2D>(_maxSpeedIndex);
            entity.AddComponent("BrakingCalculationInfo", new BrakingCalculationInfo(initialPosition, maxSpeed));
        }

        /// <summary>
        /// Icons are fetched by the entity's draw id. Icons that are null, have no state machine or
        /// have no state with this id are skipped.
        /// </summary>
        private void InternalStartAnimation(Entity entity, string animation, Func<int, List<Node>> getIconsFunc)
        {
            var entityId = entity.Get<int>(_drawIndex);
            var icons = getIconsFunc(entityId);
            var drawAnimations = new List<AbstractAction>();

            if (icons != null)
            {
                foreach (var icon in icons)
                {
                    if (icon == null || icon.StateMachine == null) continue;
                    var state = icon.StateMachine.FindStateById(animation);
                    if (state == null)
                    {
                        continue;
                    }

                    // Each usable icon's enter action is added to the action set of every
                    // ProcessAnimation entity. Begin is called only when Add returns true, so an
                    // action already in a set is not restarted.
                    var entities = _toAnimate.Array;
                    for (var i = 0; i < entities.Length; i++)
                    {
                        var actions = entities[i].Get<SetArray<AbstractAction>>(_processAnimationIndex);
                        if (actions.Add(state.EnterAction)) state.EnterAction.Begin();
                    }

                    // Every matched enter action is collected. If no icon matches, an empty
                    // ParallelAction is still attached.
                    drawAnimations.Add(state.EnterAction);
                }

                // When getIconsFunc returns null, nothing is attached.
                entity.AddComponent("DrawAnimation",
                    (AbstractAction) new ParallelAction(drawAnimations));
            }
        }

        private void InternalStartAnimationInSingleIcon(Entity entity, string animation, Func<int, List<Node>> getIconsFunc) {
            entity.AddComponent("DrawAnimation",
                (AbstractAction) new EmptyIntervalAction(0));
        }

        /// <summary>
        /// Mirrors InternalStartAnimation. Each matched enter action is removed from every
        /// ProcessAnimation set and End is called on it. DrawAnimation is removed only when the
        /// icon list is not null.
        /// </summary>
        private void InternalStopAnimation(Entity entity, string animation, Func<int, List<Node>> getIconsFunc)
        {
            var entityId = entity.Get<int>(_drawIndex);
            var icons = getIconsFunc(entityId);
            if (icons != null)
            {
                foreach (var icon in icons)
                {
                    if (icon == null || icon.StateMachine == null) continue;
                    var state = icon.StateMachine.FindStateById(animation);
                    if (state == null)
                    {
                        continue;
                    }
                    var entities = _toAnimate.Array;
                    for (var i = 0; i < entities.Length; i++)
                    {
                        var actions = entities[i].Get<SetArray<AbstractAction>>(_processAnimationIndex);
                        actions.Remove(state.EnterAction);
                        state.EnterAction.End();
                    }
                }
                entity.RemoveComponent("DrawAnimation");
            }
        }

        /// <summary>
        /// Only removes DrawAnimation. Icon actions are not touched.
        /// </summary>
        private void InternalStopAnimationInSingleIcon(Entity entity, string animation,
            Func<int, List<Node>> getIconsFunc)
        {
            entity.RemoveComponent("DrawAnimation");
        }
    }
}
