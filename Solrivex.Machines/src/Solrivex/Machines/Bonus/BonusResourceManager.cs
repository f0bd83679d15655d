/*
 * Loads bonus scenes from named archives through a hierarchic content manager, initializes each
 * loaded node and returns it wrapped in a NodeWrapper. Wrappers can be cached by archive and scene
 * name, so repeated requests return the same wrapper. Clear drops one archive's cached wrappers
 * and unloads that archive, while Dispose releases every cached wrapper and the content manager.
 */
using System;
using System.Collections.Generic;
using Solrivex.Machines.Bonus.Wrappers;
using MinigameEngine.Resources;
using Pulse.Content;
using ReelEngine.DefaultGame;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using Pulse.Scene;
using System.Linq;

namespace Solrivex.Machines.Bonus
{
    class BonusResourceManager : IResourceManager
    {
        /// <summary>
        /// Keyed by (zipName, sceneName). The wrappers held here are disposed by Clear and by
        /// Dispose.
        /// </summary>
        private readonly Dictionary<Tuple<string, string>, NodeWrapper> _cache = new Dictionary<Tuple<string,string>, NodeWrapper>();
        private IHierarchicContentManager _contentManager;

        public BonusResourceManager(IHierarchicContentManager contentManager)
        {
            _contentManager = contentManager;
        }

        public void Dispose()
        {
            foreach (var nodeWrapper in _cache.Values)
            {
                nodeWrapper.Dispose();
            }
            _cache.Clear();
            if (_contentManager != null)
            {
                _contentManager.Dispose();
                _contentManager = null;
            }
        }

        /// <summary>
        /// With cache set to false, a new node is always loaded and nothing is stored, even when a
        /// cached wrapper already exists for the same key.
        /// </summary>
        public IResourceEntity GetScene(string zipName, string sceneName, bool cache = true)
        {
            var key = new Tuple<string, string>(zipName, sceneName);
            if (cache && _cache.ContainsKey(key))
            {
                return _cache[key];
            }

            var node = this._contentManager.GetByPath(zipName).Load<Node>(sceneName);
            node.Initialize();
            var nodeWrapper = new NodeWrapper(node);
            if (cache)
            {
                _cache.Add(key, nodeWrapper);
            }
            return nodeWrapper;
        }

        public void Clear(string zipName)
        {
            // The keys are copied into a list first, because the dictionary cannot be changed
            // while it is being enumerated.
            var nodes = _cache.Where(pair => pair.Key.Item1 == zipName).Select(pair => pair.Key).ToList();
            foreach (var key in nodes)
            {
                _cache[key].Dispose();
                _cache.Remove(key);
            }
            _contentManager.GetByPath(zipName).UnLoad();
        }
    }
}
