/*
 * Helpers for addressing elements in a scene tree by dotted unique ids, where each segment is an
 * element id searched under the result of the previous segment. They also build such ids from an
 * element's ancestors, find elements by state id, walk up to the root, and add or remove children
 * through the parent's synchronization context.
 */
using System.Collections.Generic;
using System.Linq;
using MinigameEngine.Resources;
using Pulse;

namespace MinigameEngine.Execute.Utils
{
    public static class SceneExtensions
    {
        /// <summary>
        /// Example: "panel" and "button" combine to "panel.button".
        /// </summary>
        public static string CombineToUniqueId(string firstId, string secondId, char separator = '.') => string.Join(separator.ToString(), new[] { firstId, secondId });

        /// <summary>
        /// For "a.b" this finds every a under the scene, then every b under any of those, and
        /// returns all matches. It returns none when a segment matches nothing.
        /// </summary>
        public static IEnumerable<IResourceEntity> FindAllByUniqueId(this IResourceEntity scene, string uniqueId, char separator = '.') => uniqueId.Split(separator).Aggregate((IEnumerable<IResourceEntity>)new List<IResourceEntity> { scene }, (current, id) => current.SelectMany(x => x.FindAllById(id)));

        /// <summary>
        /// Follows one match per segment and returns null as soon as a segment is not found.
        /// </summary>
        public static IResourceEntity FindByUniqueId(this IResourceEntity scene, string uniqueId, char separator = '.')
        {
            var ids = uniqueId.Split(separator);
            IResourceEntity result = scene;
            foreach (var id in ids)
            {
                if (result == null)
                    return null;

                result = result.FindById(id);
            }
            return result;
        }

        /// <summary>
        /// Scans the elements returned by FindByType and keeps those whose state machine defines
        /// the given state id.
        /// </summary>
        public static IEnumerable<IResourceEntity> FindElementsByStateId(this IResourceEntity scene, string stateId)
        {
            return scene
                .FindByType()
                .Where(x => x.StateMachine != null && x.StateMachine.FindStateById(stateId) != null);
        }

        public static IResourceEntity GetRootScene(this IResourceEntity item)
        {
            var root = item;
            while (root.Parent != null)
                root = root.Parent;
            return root;
        }

        /// <summary>
        /// Starts with the element's own id and prefixes ancestor ids until the path is unique in
        /// the root scene: "label" under "card" becomes "card.label" if "label" alone matches
        /// twice. Ancestors without ids are skipped. Reaching the root while the path is still
        /// ambiguous throws, so the root's own id is never prefixed.
        /// </summary>
        public static string GetUniqueId(this IResourceEntity element, IResourceEntity rootScene)
        {
            if (element.Id == null) return null;

            var result = element.Id;
            IResourceEntity current = element.Parent;
            while (!rootScene.IsIdUnique(result) && current != null)
            {
                if (current.Equals(rootScene))
                    throw new System.InvalidOperationException("There are two or more elements with the same ids that can't be distinguished");
                if (current.Id != null)
                    result = CombineToUniqueId(current.Id, result);

                current = current.Parent;
            }
            return result;
        }

        /// <summary>
        /// Returns false as soon as a segment matches more than one element. A segment that matches
        /// no element makes Single throw rather than return false.
        /// </summary>
        public static bool IsIdUnique(this IResourceEntity scene, string uniqueId, char separator = '.')
        {
            var ids = uniqueId.Split(separator);
            IResourceEntity initial = scene;
            foreach (var id in ids)
            {
                var list = initial.FindAllById(id);
                if (list.Count() > 1)
                    return false;
                initial = list.Single();
            }
            return true;
        }

        /// <summary>
        /// SynchronizationContext.Send runs the add on the parent's context and blocks the caller
        /// until it finishes.
        /// </summary>
        public static void AddSceneAsChild(this IResourceEntity parent, IResourceEntity child)
        {
            parent.SynchronizationContext.Send(e => parent.AddChild(child), null);
        }

        public static void RemoveSceneInUiThread(this IResourceEntity parent, IResourceEntity child, ComponentRemoveMode mode)
        {
            // Runs the removal the same way, so the caller waits until the child is removed with
            // the given mode.
            parent.SynchronizationContext.Send(e => parent.RemoveChild(child, mode), null);
        }
    }
}
