namespace Solrivex.Machines.Slots.ReelsEngine {
    using System.Linq;

    using Pulse.Entities;

    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;

    /// <summary>
    /// Entity helpers for the single-scene reel engine, the counterpart of
    /// MultiSceneReelEngineExtension: a reel-cell entity is known by its reel, line and draw id,
    /// and each marker is a true flag component on it.
    /// </summary>
    public static class ReelEngineExtension {
        public static Entity CreateEntity(this ReelsEngine engine, int reelIndex, int lineIndex, int drawbleId, params string[] markers) {
            var entity = new Entity(engine.EntityEngine);
            entity.AddComponent("DrawableIndex", drawbleId);
            entity.AddComponent("ReelIndex", reelIndex);
            entity.AddComponent("LineIndex", lineIndex);
            entity.AddComponent("Visible", true);
            foreach (var marker in markers) {
                entity.AddComponent(marker, true);
            }
            return entity;
        }

        /// <summary>
        /// Unregisters every entity that carries all the markers, with no icon provider to take
        /// the nodes back.
        /// </summary>
        public static void RemoveEntitiesByFilter(this ReelsEngine engine, params string[] markers) {
            MultiSceneReelEngineExtension.RemoveEntitiesByFilter(engine, null, markers);
        }

        /// <summary>
        /// The registered entity in the given cell with the given draw id that carries every
        /// marker, or null when there is none.
        /// </summary>
        public static Entity GetEntity(this ReelsEngine engine, int reelIndex, int lineIndex, int drawbleId, params string[] markers) {
            var entityEngine = engine.EntityEngine;
            var reel = entityEngine.GetComponentIndex("ReelIndex");
            var line = entityEngine.GetComponentIndex("LineIndex");
            var draw = entityEngine.GetComponentIndex("DrawableIndex");
            var indexes = new[] { reel, line, draw }.Concat(markers.Select(m => entityEngine.GetComponentIndex(m))).ToArray();
            var entities = entityEngine.GetEntities(entityEngine.GetFilterByIndex(indexes));
            if (entities?.Array == null) {
                return null;
            }
            return entities.Array.FirstOrDefault(e => e != null &&
                                                      e.Get<int>(reel) == reelIndex &&
                                                      e.Get<int>(line) == lineIndex &&
                                                      e.Get<int>(draw) == drawbleId);
        }
    }
}
