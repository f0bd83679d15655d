/*
 * Finds the entities that draw the symbol at a reel position, and starts, stops or times their
 * animations through the reels engine. A position is encoded as line × reel count + reel. A
 * drawable index above 100 marks one piece of a multi-cell icon: the hundreds hold the icon id and
 * the remainder holds the piece's offset from its origin cell, and the lookups use that offset to
 * move to the origin cell's entities. Lookups by icon go through the engine's entity cache, while
 * lookups by final position scan every entity by its reel, line and position-in-reel components.
 * Durations come from the enter action of the named animation state.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Entities;
using reelengine.pcl.src.Utils;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.EntityComponents;
using static ReelEngine.EntityComponents.ComponentNames;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponents;
using reelengine.pcl.src.GameComponents;
using Pulse.Fsm;
using Pulse.Actions.Interval;

namespace ReelEngine.Utils
{
    public class IconAnimationHelper : IIconAnimationHelper
    {
        /// <summary>
        /// State id looked up in each icon node's state machine when the caller gives no other
        /// name.
        /// </summary>
        public const string AnimName = "anim";

        private readonly ReelsEngine _engine;

        private readonly Index _drawableIndex;
        private readonly Index _reelIndex;
        private readonly Index _lineIndex;
        private readonly Index _positionInReelIndex;
        private readonly IIconModel _iconModel;
        private readonly ReelsSlotGameParams _gameParams;

        /// <summary>
        /// Resolves the component indexes once. The container's icon model is the default node
        /// lookup for StartAnimOnEntity, while durations and animation checks read through the
        /// engine's IconModel.
        /// </summary>
        public IconAnimationHelper(ServiceContainer container, ReelsEngine engine)
        {
            _engine = engine;
            _iconModel = container.GetService<IIconModelProvider>().IconModel;
            _gameParams = (ReelsSlotGameParams)container.GetService<IGameParams>();
            _drawableIndex = engine.EntityEngine.GetComponentIndex("DrawableIndex");
            _reelIndex = engine.EntityEngine.GetComponentIndex(nameof(ReelIndex));
            _lineIndex = engine.EntityEngine.GetComponentIndex(nameof(LineIndex));
            _positionInReelIndex = engine.EntityEngine.GetComponentIndex(nameof(PositionInReel));
        }

        /// <summary>
        /// Returns the longest duration among the icon's nodes whose state machine has the named
        /// state. Returns 0 when the icon has no nodes or no node has that state. That state's
        /// enter action must be an AbstractIntervalAction, otherwise the cast throws.
        /// </summary>
        public int GetAnimDurationByIconId(int iconId, string animName = AnimName)
        {
            var icons = _engine.IconModel.GetAnimIcon(iconId);
            if (icons != null)
            {
                // The filter is lazy, so Any and Max each run it again over the nodes.
                var animationStates = icons.Where(i => i.StateMachine != null && i.StateMachine.FindStateById(animName) != null);
                return animationStates.Any()
                    ? animationStates.Max(i => ((AbstractIntervalAction)i.StateMachine.FindStateById(animName).EnterAction).Duration)
                    : 0;
            }

            return 0;
        }

        /// <summary>
        /// Passes the raw DrawableIndex value as the icon id, so a piece index such as 1203 is
        /// checked as 1203, not as icon 12.
        /// </summary>
        public bool EntityHasAnimation(Entity entity, string animName = AnimName)
        {
            var iconId = entity.Get<int>(_engine.EntityEngine.GetComponentIndex("DrawableIndex"));
            return IconIdHasAnimation(iconId, animName);
        }

        public bool IconIdHasAnimation(int iconId, string animName = AnimName)
        {
            // An id with no nodes counts as having no animation.
            var icons = _engine.IconModel.GetAnimIcon(iconId);
            if (icons != null)
            {
                return icons.Any(i => i.StateMachine != null && i.StateMachine.FindStateById(animName) != null);
            }
            return false;
        }

        /// <summary>
        /// Uses the same raw DrawableIndex lookup as EntityHasAnimation, then the per-icon
        /// duration.
        /// </summary>
        public int GetEntityAnimDuration(Entity entity, string animName = AnimName)
        {
            var iconId = entity.Get<int>(_engine.EntityEngine.GetComponentIndex("DrawableIndex"));

            return GetAnimDurationByIconId(iconId, animName);
        }

        /// <summary>
        /// Takes the maximum over the entities from GetEntities. With no entities, Max throws
        /// InvalidOperationException rather than returning 0.
        /// </summary>
        public int GetMaxAnimDuration(int icon, string animName = AnimName)
        {
            var entities = GetEntities(icon);
            var duration = entities.Select(e => GetEntityAnimDuration(e, animName)).Max();

            return duration;
        }

        /// <summary>
        /// Same as GetMaxAnimDuration, but over GetEntitiesByFinalPosition, and it throws the same
        /// way on an empty result.
        /// </summary>
        public int GetMaxAnimDurationOnFinalPosition(int position, string animName = AnimName)
        {
            var entities = GetEntitiesByFinalPosition(position);
            var duration = entities.Select(e => GetEntityAnimDuration(e, animName)).Max();

            return duration;
        }

        /// <summary>
        /// Lists the drawable indexes of the animation entities in the icon's cell. A piece index
        /// also yields its origin index first: 1203 adds 1200 and then 1203, while 57 adds only 57.
        /// </summary>
        public List<int> GetDrawIndexes(int icon)
        {
            var reel = GetReelIndex(icon);
            var line = GetLineIndex(icon);
            
            var entities = _engine.EntityCacheHolder.GetAnimationEntities(reel, line, true);
            var result = new List<int>();

            foreach (var entity in entities)
            {
                var drawIndex = entity.Get<int>(_drawableIndex);
                if (drawIndex > 100)
                    result.Add(drawIndex - drawIndex % 100);
                
                result.Add(drawIndex);
            }
            
            return result;
        }

        public int GetReelIndex(int icon)
        {
            return (int)(icon % _engine.ReelConfig.ReelCount);
        }

        public int GetLineIndex(int icon)
        {
            return (int)(icon / _engine.ReelConfig.ReelCount);
        }

        public int GetPosition(int reel, int line)
        {
            return (int)(line * _engine.ReelConfig.ReelCount + reel);
        }

        public int GetTruePosition(int reel, int line)
        {
            if (line < 0)
                return (int)(line * _engine.ReelConfig.ReelCount - reel);
            
            return (int)(line * _engine.ReelConfig.ReelCount + reel);
        }

        /// <summary>
        /// Pixel position of a cell is the symbol size scaled by reel and line, plus that reel's
        /// offset. Example: symbol size (200, 180) and position 7 with 5 reels give (400, 180) +
        /// ReelsOffset[2].
        /// </summary>
        public Vector2D GetDrawablePosition(int positionOnReels)
        {
            var indexReel = GetReelIndex(positionOnReels);
            var indexLine = GetLineIndex(positionOnReels);
            var offset = _engine.ReelConfig.ReelsOffset[GetReelIndex(positionOnReels)];
            return new Vector2D(
                    _engine.ReelConfig.SymbolSize.X * indexReel,
                    _engine.ReelConfig.SymbolSize.Y * indexLine
                ) + offset;
        }

        /// <summary>
        /// Stops every entity found for the icon's cell and passes the caller's node lookup on to
        /// the engine.
        /// </summary>
        public void StopAnimOnIcon(int icon, System.Func<int, List<Node>> getIconsFunc,
            string animName = AnimName,
            bool removeKeepLastFrameIndex = false)
        {
            GetEntities(icon).ForEach(e => StopAnimOnEntity(e, getIconsFunc, animName, removeKeepLastFrameIndex));
        }

        public void StopAnimOnIcon(int icon,
            string animName = AnimName,
            bool removeKeepLastFrameIndex = false)
        {
            GetEntities(icon).ForEach(e => StopAnimOnEntity(e, animName, removeKeepLastFrameIndex));
        }

        public void StopAnimOnFinalPosition(int position,
            string animName = AnimName,
            bool removeKeepLastFrameIndex = false)
        {
            // Final-position form of the stop; its entities come from the full scan rather than
            // the cache.
            GetEntitiesByFinalPosition(position).ForEach(e => StopAnimOnEntity(e, animName, removeKeepLastFrameIndex));
        }

        /// <summary>
        /// The KeepLastAnimationFrame marker is removed only when asked for and present, before
        /// StopAnimation runs. It is tested by component index and removed by name.
        /// </summary>
        public void StopAnimOnEntity(Entity entity, string animName = AnimName,
            bool removeKeepLastFrameIndex = false)
        {
            var keepLastFrameIndex = _engine.EntityEngine.GetComponentIndex(nameof(KeepLastAnimationFrame));
            if (removeKeepLastFrameIndex && entity.HasComponent<bool>(keepLastFrameIndex))
            {
                entity.RemoveComponent(nameof(KeepLastAnimationFrame));
            }
            _engine.StopAnimation(entity, animName);
        }

        /// <summary>
        /// Handles the marker the same way as the overload above, and passes the caller's node
        /// lookup to StopAnimation.
        /// </summary>
        public void StopAnimOnEntity(Entity entity, System.Func<int, List<Node>> getIconsFunc, string animName = AnimName,
            bool removeKeepLastFrameIndex = false)
        {
            var keepLastFrameIndex = _engine.EntityEngine.GetComponentIndex(nameof(KeepLastAnimationFrame));
            if (removeKeepLastFrameIndex && entity.HasComponent<bool>(keepLastFrameIndex))
            {
                entity.RemoveComponent(nameof(KeepLastAnimationFrame));
            }
            _engine.StopAnimation(entity, animName, getIconsFunc);
        }

        /// <summary>
        /// With keepLastFrame set, each entity gets the KeepLastAnimationFrame marker before its
        /// animation starts.
        /// </summary>
        public void StartAnimOnIcon(int icon, string animName = AnimName,
            bool keepLastFrame = false)
        {
            GetEntities(icon).ForEach(e => StartAnimOnEntity(e, animName, keepLastFrame));
        }

        /// <summary>
        /// Builds, but does not run, an action that starts the animation on all the icon's
        /// entities, waits the longest of their durations and then stops them. The entity list and
        /// the duration are fixed now, not when the action runs, and an empty list makes Max throw
        /// here.
        /// </summary>
        public AbstractIntervalAction StartWaitStopAnimOnIcon(int icon, string animName = AnimName)
        {
            var entities = GetEntities(icon);
            var duration = entities.Max(entity => GetEntityAnimDuration(entity, animName));
            
            return new SequenceIntervalAction(
                new FuncIntervalAction(() =>
                    entities.ForEach(entity => StartAnimOnEntity(entity, animName, false)), true),
                new EmptyIntervalAction(duration),
                new FuncIntervalAction(() =>
                        entities.ForEach(entity => StopAnimOnEntity(entity, animName, false)),
                    true));
        }

        /// <summary>
        /// Single-entity form of StartWaitStopAnimOnIcon. Both forms start without adding the
        /// KeepLastAnimationFrame marker and stop without removing it.
        /// </summary>
        public AbstractIntervalAction StartWaitStopAnimOnEntity(Entity entity, string animName = AnimName)
        {
            var duration = GetEntityAnimDuration(entity, animName);

            return new SequenceIntervalAction(
                    new FuncIntervalAction(() => StartAnimOnEntity(entity, animName, false), true),
                    new EmptyIntervalAction(duration),
                    new FuncIntervalAction(
                        () => StopAnimOnEntity(entity, animName, false),
                        true));
        }
        
        /// <summary>
        /// Final-position form of StartAnimOnIcon; its entities come from the full scan rather than
        /// the cache.
        /// </summary>
        public void StartAnimOnFinalPosition(int position, string animName = AnimName,
            bool keepLastFrame = false)
        {
            GetEntitiesByFinalPosition(position).ForEach(e => StartAnimOnEntity(e, animName, keepLastFrame));
        }

        public void StartAnimOnIcon(int icon, System.Func<int, List<Node>> getIconsFunc, string animName = AnimName, bool keepLastFrame = false)
        {
            GetEntities(icon).ForEach(e => StartAnimOnEntity(e, getIconsFunc, animName, keepLastFrame));
        }

        /// <summary>
        /// Passes the icon model's GetAnimIcon to the engine as the node lookup; the overload below
        /// takes the lookup from the caller.
        /// </summary>
        public void StartAnimOnEntity(Entity entity, string animName = AnimName,
            bool keepLastFrame = false)
        {
            if (keepLastFrame)
            {
                entity.AddComponent(nameof(KeepLastAnimationFrame), true);
            }

            _engine.StartAnimation(entity, animName, _iconModel.GetAnimIcon);
        }

        /// <summary>
        /// Here the node lookup given to the engine is the caller's getIconsFunc instead of the
        /// icon model's GetAnimIcon.
        /// </summary>
        public void StartAnimOnEntity(Entity entity, System.Func<int, List<Node>> getIconsFunc, string animName = AnimName, 
            bool keepLastFrame = false)
        {
            if (keepLastFrame)
            {
                entity.AddComponent(nameof(KeepLastAnimationFrame), true);
            }

            _engine.StartAnimation(entity, animName, getIconsFunc);
        }

        /// <summary>
        /// Collects the entities to animate for the icon's cell. An entity whose drawable index is
        /// a non-origin piece of a multi-cell icon is replaced by the matching entities at that
        /// icon's origin cell; all other entities are kept as they are.
        /// </summary>
        public List<Entity> GetEntities(int icon)
        {
            var reel = GetReelIndex(icon);
            var line = GetLineIndex(icon);

            var entities = _engine.EntityCacheHolder.GetAnimationEntities(reel, line, true);
            var result = new List<Entity>();

            foreach (var entity in entities)
            {
                var drawableIndex = entity.Get<int>(_engine.EntityEngine.GetComponentIndex("DrawableIndex"));
                // Example: 1203 is icon 12 with piece offset 3, while 57 stays icon 57.
                var iconId = drawableIndex > 100 ? drawableIndex / 100 : drawableIndex;

                // A long-icon description is used only for icons wider than one reel, and its
                // Length splits the piece offset into a reel shift and a line shift.
                var descr = _gameParams.LongIcons != null ? _gameParams.LongIcons.FirstOrDefault(i => i.IconIndex == iconId && i.Width > 1) : null;

                // Example: Length 3 and offset 4 give a reel shift of 4 / 3 = 1 and a line shift
                // of 4 % 3 = 1. Without a description, the whole offset is a line shift.
                var newReel = descr != null ? drawableIndex % 100 / descr.Length : 0;
                var newLine = descr != null ? drawableIndex % 100 % descr.Length : drawableIndex % 100;

                // Offset 0 is the origin piece itself, so it is kept directly.
                if (drawableIndex > 100 && (newLine > 0 || newReel > 0))
                {
                    var shiftedLine = line - newLine;
                    var shiftedReel = reel - newReel;

                    // An origin cell the cache does not hold contributes nothing, so the piece is
                    // dropped from the result.
                    if (_engine.EntityCacheHolder.HasPosition(shiftedReel, shiftedLine))
                    {
                        var list = _engine.EntityCacheHolder.GetAnimationEntities(shiftedReel, shiftedLine, true);
                        // If the origin cell's cached entities include the same icon (equal
                        // hundreds), all of them are taken. Otherwise the lookup with the flag set
                        // to false is searched, and only entities of the same icon are kept.
                        if (list.Any(e => e.Get<int>(_drawableIndex) / 100 == drawableIndex / 100))
                        {
                            result.AddRange(list);
                        }
                        else
                        {
                            result.AddRange(_engine.EntityCacheHolder.GetAnimationEntities(shiftedReel, shiftedLine, false)
                                .Where(e => e.Get<int>(_drawableIndex) /100 == drawableIndex / 100));
                        }
                    }
                }
                else
                    result.Add(entity);
            }

            return result;
        }
        
        /// <summary>
        /// Same selection as GetEntitiesByFinalPosition, but for a reel and line given directly.
        /// </summary>
        public List<Entity> GetEntitiesByFinalPositionByReelLineIndex(int reel, int line)
        {
            // Since && binds tighter than ||, an entity with PositionInReel is matched on that
            // value alone, and LineIndex counts only for entities without it.
            var list = _engine.EntityEngine.GetAllEntities().Array.Where(e =>
                e.HasComponent<int>(_reelIndex) && e.Get<int>(_reelIndex) == reel &&
                (e.HasComponent<int>(_lineIndex) && e.Get<int>(_lineIndex) == line && !e.HasComponent<int>(_positionInReelIndex) ||
                 e.HasComponent<int>(_positionInReelIndex) &&  e.Get<int>(_positionInReelIndex) == line)).ToList();
            
            var result = new List<Entity>();

            foreach (var entity in list)
            {
                var drawableIndex = entity.Get<int>(_engine.EntityEngine.GetComponentIndex("DrawableIndex"));
                var iconId = drawableIndex > 100 ? drawableIndex / 100 : drawableIndex;

                var descr = _gameParams.LongIcons != null ? _gameParams.LongIcons.FirstOrDefault(i => i.IconIndex == iconId && i.Width > 1) : null;
                var newReel = descr != null ? drawableIndex % 100 / descr.Length : 0;
                var newLine = descr != null ? drawableIndex % 100 % descr.Length : drawableIndex % 100;

                if (drawableIndex > 100 && (newLine > 0 || newReel > 0))
                {
                    var shiftedLine = line - newLine;
                    var shiftedReel = reel - newReel;

                    // Every entity at the origin cell is added, whatever its icon, and each piece
                    // repeats the full scan.
                    result.AddRange(_engine.EntityEngine.GetAllEntities().Array.Where(e =>
                        e.HasComponent<int>(_reelIndex) && e.Get<int>(_reelIndex) == shiftedReel &&
                        (e.HasComponent<int>(_lineIndex) && e.Get<int>(_lineIndex) == shiftedLine && !e.HasComponent<int>(_positionInReelIndex) ||
                         e.HasComponent<int>(_positionInReelIndex) && e.Get<int>(_positionInReelIndex) == shiftedLine)));
                }
                else
                    result.Add(entity);
            }
            return result;
        }

        /// <summary>
        /// Scans all entities instead of the cache, matching the reel by ReelIndex and the line by
        /// PositionInReel or LineIndex. Piece entities are redirected to the origin cell the same
        /// way as in GetEntities.
        /// </summary>
        public List<Entity> GetEntitiesByFinalPosition(int position)
        {
            var reel = GetReelIndex(position);
            var line = GetLineIndex(position);
            
            var list = _engine.EntityEngine.GetAllEntities().Array.Where(e =>
                e.HasComponent<int>(_reelIndex) && e.Get<int>(_reelIndex) == reel &&
                (e.HasComponent<int>(_lineIndex) && e.Get<int>(_lineIndex) == line && !e.HasComponent<int>(_positionInReelIndex) ||
                 e.HasComponent<int>(_positionInReelIndex) &&  e.Get<int>(_positionInReelIndex) == line)).ToList();

            var result = new List<Entity>();

            foreach (var entity in list)
            {
                var drawableIndex = entity.Get<int>(_engine.EntityEngine.GetComponentIndex("DrawableIndex"));
                var iconId = drawableIndex > 100 ? drawableIndex / 100 : drawableIndex;

                var descr = _gameParams.LongIcons != null ? _gameParams.LongIcons.FirstOrDefault(i => i.IconIndex == iconId && i.Width > 1) : null;
                var newReel = descr != null ? drawableIndex % 100 / descr.Length : 0;
                var newLine = descr != null ? drawableIndex % 100 % descr.Length : drawableIndex % 100;

                if (drawableIndex > 100 && (newLine > 0 || newReel > 0))
                {
                    var shiftedLine = line - newLine;
                    var shiftedReel = reel - newReel;

                    result.AddRange(_engine.EntityEngine.GetAllEntities().Array.Where(e =>
                        e.HasComponent<int>(_reelIndex) && e.Get<int>(_reelIndex) == shiftedReel &&
                        (e.HasComponent<int>(_lineIndex) && e.Get<int>(_lineIndex) == shiftedLine && !e.HasComponent<int>(_positionInReelIndex) ||
                         e.HasComponent<int>(_positionInReelIndex) && e.Get<int>(_positionInReelIndex) == shiftedLine)));
                }
                else
                    result.Add(entity);
            }
            return result;
        }

        /// <summary>
        /// Applies the same piece redirection as GetEntities to the cache's sound entities.
        /// </summary>
        public List<Entity> GetSoundEntities(int icon)
        {
            var reel = GetReelIndex(icon);
            var line = GetLineIndex(icon);

            var entities = _engine.EntityCacheHolder.GetSoundEntities(reel, line, true);
            var result = new List<Entity>();

            foreach (var entity in entities)
            {
                var drawableIndex = entity.Get<int>(_engine.EntityEngine.GetComponentIndex("DrawableIndex"));
                var iconId = drawableIndex > 100 ? drawableIndex / 100 : drawableIndex;

                var descr = _gameParams.LongIcons != null ? _gameParams.LongIcons.FirstOrDefault(i => i.IconIndex == iconId && i.Width > 1) : null;

                var newReel = descr != null ? drawableIndex % 100 / descr.Length : 0;
                var newLine = descr != null ? drawableIndex % 100 % descr.Length : drawableIndex % 100;

                if (drawableIndex > 100 && (newLine > 0 || newReel > 0))
                {
                    var shiftedLine = line - newLine;
                    var shiftedReel = reel - newReel;

                    if (_engine.EntityCacheHolder.HasPosition(shiftedReel, shiftedLine))
                    {
                        var list = _engine.EntityCacheHolder.GetSoundEntities(shiftedReel, shiftedLine, true);
                        if (list.Any(e => e.Get<int>(_drawableIndex) / 100 == drawableIndex / 100))
                        {
                            result.AddRange(list);
                        }
                        else
                        {
                            result.AddRange(_engine.EntityCacheHolder.GetSoundEntities(shiftedReel, shiftedLine, false)
                                .Where(e => e.Get<int>(_drawableIndex) / 100 == drawableIndex / 100));
                        }
                    }
                }
                else
                    result.Add(entity);
            }

            return result;
        }
     
        /// <summary>
        /// The third argument of StopAnimOnIcon is removeKeepLastFrameIndex, so keepLastFrame true
        /// first clears any old marker, and StartAnimOnIcon then adds a new one. The animation
        /// starts with the static-icon lookup.
        /// </summary>
        public void SwitchIconToState(int position, string animName, bool keepLastFrame)
        {
            StopAnimOnIcon(position, animName, keepLastFrame);
            StartAnimOnIcon(position, _iconModel.GetStaticIcon, animName, keepLastFrame);

            // The entities are fetched again after the start, and each one gets the static-icon
            // lookup stored in an AnimIconFunction component.
            var entities = GetEntities(position);
            entities.ForEach(e =>
                e.AddComponent<System.Func<int, List<Node>>>("AnimIconFunction", _iconModel.GetStaticIcon));
        }
    }
}
