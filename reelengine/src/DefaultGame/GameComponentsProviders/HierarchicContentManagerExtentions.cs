/*
 * Walks a path of content manager ids split on / or \, so a/b\c resolves to
 * GetById("a").GetById("b").GetById("c").
 */
using Pulse.Content;
using System.Linq;

namespace ReelEngine.DefaultGame.GameComponentsProviders {
    public static class HierarchicContentManagerExtentions {
        public static IHierarchicContentManager GetByPath(this IHierarchicContentManager cm, string subPath) {
            var path = subPath.Split(new[] { '/', '\\' });
            return path.Aggregate(cm, (current, id) => current.GetById(id));
        }
    }
}
