/*
 * Extends the pooled icon provider with one separate static instance per icon id, kept apart from
 * the pool. CheckAndCreate first creates and stores that static instance, then tops the pool up to
 * the requested count. GetIconNodes draws from the pool through LoadIcon, which initializes any
 * node that is not yet initialized. Deinitialize disposes both the pool and the static instances.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Content;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponentsProviders;

namespace reelengine.pcl.src.DefaultGame.GameComponentsProviders
{
    public class MultiIconResourceProvider : MultiSceneIconResourceProvider
    {
        /// <summary>
        /// One initialized node per icon id, created by CheckAndCreate and owned here until
        /// Deinitialize.
        /// </summary>
        private Dictionary<string, Node> _staticIcons = new Dictionary<string, Node>();

        public MultiIconResourceProvider(ServiceContainer container, IHierarchicContentManager iconsContentManager,
                                          IHierarchicContentManager additionalContentManager, int maxPoolSize = 5)
                                             : base(container, iconsContentManager, additionalContentManager, maxPoolSize)
        { }

        /// <summary>
        /// Disposes the pool and every static node. It then empties the dictionary so the disposed
        /// nodes can't be returned again.
        /// </summary>
        protected override void Deinitialize()
        {
            _iconPool.Dispose();
            foreach (var item in _staticIcons.Values)
            {
                item.Dispose();
            }
            _staticIcons.Clear();
        }

        /// <summary>
        /// Each call generates a fresh static instance. Calling it twice for an id that loads
        /// throws, because Dictionary.Add rejects a duplicate key.
        /// </summary>
        public override void CheckAndCreate(string iconId, int count)
        {
            var firstIcon = GenerateIconFromResources(iconId);
            if (firstIcon != null)
            {
                if (!firstIcon.FirstOrDefault().IsInitialized)
                {
                    firstIcon.FirstOrDefault().Initialize();
                }
                _staticIcons.Add(iconId, firstIcon.FirstOrDefault());
            }

            // Only the shortfall is generated. For example, a count of 5 with 2 already available
            // adds 3, and a count at or below the available number adds none.
            int availableIconsCount = _iconPool.GetAvailableIconsCount(iconId);

            for (int i = 0; i < count - availableIconsCount; ++i)
            {
                var iconNodes = GenerateIconFromResources(iconId);
                if (iconNodes != null)
                {
                    foreach (var x in iconNodes)
                    {
                        if (!x.IsInitialized)
                        {
                            x.Initialize();
                        }
                    }

                    // Icons that fail to load return null, which skips the put. The loop still
                    // counts that attempt.
                    _iconPool.PutIcon(iconNodes);
                }
            }
        }

        /// <summary>
        /// Goes straight to the pool through LoadIcon.
        /// </summary>
        public override List<Node> GetIconNodes(string iconId)
        {
            return LoadIcon(iconId);
        }

        /// <summary>
        /// Returns null for ids that CheckAndCreate never stored or could not load.
        /// </summary>
        public override Node GetStaticIconNodes(string iconId)
        {
            if (_staticIcons.ContainsKey(iconId))
            {
                return _staticIcons[iconId];
            }
            return null;
        }

        /// <summary>
        /// Pool entries are initialized lazily here as well as when created, so any node put in
        /// uninitialized is ready before use.
        /// </summary>
        protected override List<Node> LoadIcon(string iconId)
        {
            var icon = _iconPool.GetIcon(iconId);
            if (icon != null)
            {
                foreach (var node in icon)
                {
                    if (!node.IsInitialized)
                    {
                        node.Initialize();
                    }
                }
            }

            return icon;
        }
    }
}
