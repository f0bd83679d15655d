/*
 * Loads bonus scenes from zip-named content, wraps them in NodeWrapper and caches each wrapper
 * under its zip and scene name. On 4:3 displays a 4x3 variant of the scene is tried first, falling
 * back to the requested scene when that load returns null. Clear releases one zip's cached
 * wrappers and its content, and Dispose releases all wrappers and the content manager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.View;
using Solrivex.Features.Bonus.Interface;
using Solrivex.Features.Bonus.Wrappers;
using MinigameEngine.Resources;
using Pulse.Content;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponentsProviders;

namespace Solrivex.Features.Bonus
{
    public class BonusResourceManager : IResourceManager
    {
        protected IHierarchicContentManager _contentManager;
        protected readonly Dictionary<Tuple<string, string>, NodeWrapper> _cache = new Dictionary<Tuple<string, string>, NodeWrapper>();
        protected IDisplayConfiguration _displayConfiguration;
        public BonusResourceManager(IHierarchicContentManager contentManager,
            IDisplayConfiguration displayConfiguration)
        {
            _contentManager = contentManager;
            _displayConfiguration = displayConfiguration;
        }
      
        public void Dispose()
        {
            foreach (var node in _cache.Values)
            {
                node.Dispose();
            }
            _cache.Clear();
            if (_contentManager != null)
            {
                _contentManager.Dispose();
                // Nulling the field keeps a second Dispose from disposing the content manager
                // again.
                _contentManager = null;
            }
        }
        public virtual IResourceEntity GetScene(string zipName, string sceneName, bool cache = true)
        {
            var sceneNameOriginal = sceneName;
            // The key uses the requested scene name, before any aspect rename, so one cache entry
            // stands for whichever variant was loaded.
            var entry = new Tuple<string, string>(zipName, sceneName);
            if (cache && _cache.ContainsKey(entry))
            {
                return _cache[entry];
            }
            var ascpectType = _displayConfiguration.GetNearestAspect();
            if (ascpectType == AspectType.Ratio4X3)
            {
                // For example, bonus.scene becomes bonus4x3.scene; Replace changes every
                // occurrence of .scene in the name.
                sceneName = sceneName.Replace(".scene", "4x3.scene");
            }
            Node node = _contentManager.GetByPath(zipName).Load<Node>(sceneName);
            if (node == null)
            {
                node = _contentManager.GetByPath(zipName).Load<Node>(sceneNameOriginal);
            }
            node.Initialize();
            var sceneWrapper = new NodeWrapper(node);
            // Uncached wrappers are not tracked here, so Dispose and Clear never release them.
            if (cache)
            {
                _cache.Add(entry, sceneWrapper);
            }
            return sceneWrapper;
        }

        public void Clear(string zipName)
        {
            var keysToRemove = _cache.Where(pair => pair.Key.Item1 == zipName).Select(pair => pair.Key).ToList();
            foreach (var item in keysToRemove)
            {
                _cache[item].Dispose();
                _cache.Remove(item);
            }
            _contentManager.GetByPath(zipName).UnLoad();
        }
    }
}
