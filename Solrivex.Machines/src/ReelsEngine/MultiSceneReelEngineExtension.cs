/*
 * Extension methods that create and remove icon entities for the reel engines. The two
 * CreateEntity overloads have identical bodies for MultiSceneReelsEngine and
 * MultiSceneReelsEngineV2. Each builds an entity with reel, line, drawable and visibility
 * components, attaches the icon node fetched from the resource provider, and tags it with boolean
 * marker components. RemoveEntitiesByFilter finds entities by such markers and unregisters them.
 * Before that, it hands an entity's icon node back to the provider when the entity also carries
 * LoadSingleScene.
 */
namespace Solrivex.Machines.Slots.ReelsEngine {
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Pulse;
    using Pulse.Actions;
    using Pulse.Actions.Interval;
    using Pulse.Entities;
    using Pulse.Scene;

    using reelengine.GameComponents;
    using reelengine.pcl.src.DefaultGame.GameComponentsProviders;

    using ReelEngine.DefaultGame.GameComponents;
    using ReelEngine.GameComponents;
    using ReelEngine.GameStateMachine;
    using ReelEngine.NetAPI;
    using ReelEngine.Utils;

    public static class MultiSceneReelEngineExtension {
        public static Entity CreateEntity(this MultiSceneReelsEngine engine, int reelIndex, int lineIndex, int drawbleId, IMultiSceneIconResourceProvider iconResourceProvider = null, params string[] markers) {
            var entity = new Entity(engine.EntityEngine);
            entity.AddComponent("DrawableIndex", drawbleId);
            entity.AddComponent("ReelIndex", reelIndex);
            entity.AddComponent("LineIndex", lineIndex);
            entity.AddComponent("Visible", true);

            // The node key is built from the draw id, so draw id 7 gives "icon_7". The provider is
            // used without a null check, so a call needs a non-null provider despite the default.
            var node = iconResourceProvider.GetStaticIconNodes(string.Format("icon_{0}", drawbleId));
            entity.AddComponent("IconNode", node);
            // Each marker becomes a component set to true, which is what RemoveEntitiesByFilter
            // later matches on.
            foreach (var marker in markers) {
                entity.AddComponent(marker, true);
            }
            return entity;
        }

        public static Entity CreateEntity(this MultiSceneReelsEngineV2 engine, int reelIndex, int lineIndex, int drawbleId, IMultiSceneIconResourceProvider iconResourceProvider = null, params string[] markers) {
            var entity = new Entity(engine.EntityEngine);
            entity.AddComponent("DrawableIndex", drawbleId);
            entity.AddComponent("ReelIndex", reelIndex);
            entity.AddComponent("LineIndex", lineIndex);
            entity.AddComponent("Visible", true);

            var node = iconResourceProvider.GetStaticIconNodes(string.Format("icon_{0}", drawbleId));
            entity.AddComponent("IconNode", node);
            foreach (var marker in markers) {
                entity.AddComponent(marker, true);
            }
            return entity;
        }

        public static void RemoveEntitiesByFilter(this ReelsEngine engine, IMultiSceneIconResourceProvider iconResourceProvider = null, params string[] markers) {
            var components = markers.Select(m => engine.EntityEngine.GetComponentIndex(m)).ToArray();
            var filter = engine.EntityEngine.GetFilterByIndex(components);
            var removeEntity = engine.EntityEngine.GetEntities(filter);

            if (removeEntity?.Array != null) {
                foreach (var entity in removeEntity.Array) {
                    if (entity == null)
                        continue;
                    // A node goes back to the provider only if its entity has both an IconNode and
                    // a LoadSingleScene component and a provider was passed. The node's state
                    // machine is restarted first.
                    if (entity.HasComponent<Node>(engine.EntityEngine.GetComponentIndex("IconNode")) &&
                        entity.HasComponent<bool>(engine.EntityEngine.GetComponentIndex("LoadSingleScene")) &&
                        (iconResourceProvider != null)) {
                        var node = entity.Get<Node>(engine.EntityEngine.GetComponentIndex("IconNode"));
                        if (node != null) {
                            node.StateMachine?.Restart();
                            iconResourceProvider.ReturnIcon(new List<Node> { node });
                        }
                    }
                    // Every non-null matched entity is unregistered, whether or not its node was
                    // returned.
                    entity.Unregister();
                }
            }
        }
    }
}
