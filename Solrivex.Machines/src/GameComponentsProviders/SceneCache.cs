/*
 * Pools scene nodes per content path so they can be reused instead of reloaded. GetScene hands out
 * a pooled scene for the path when one exists and builds a new one otherwise. PutScene detaches a
 * scene from its parent and returns it to the pool, and GenerateScene preloads one built scene
 * into the pool. A scene is built by loading the path's file name from the zip content manager
 * named after the path's directory. The dictionary is guarded by a lock on itself, and pooled
 * scenes are disposed when the provider is deinitialized.
 */
using ReelEngine.GameComponents;
using System.Collections.Generic;
using ReelEngine.DefaultGame.GameComponentsProviders;
using System.Collections.Concurrent;

using Pulse;
using Pulse.Scene;
using System.Linq;
using Pulse.Content;
using System.IO;
using Solrivex.Common.Util;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    public class SceneCache : GameComponentProvider
    {
        protected readonly IHierarchicContentManager _rootContentManager;
        /// <summary>
        /// Maps each path to the idle scenes available for it; a scene handed out by GetScene is
        /// not listed again until PutScene returns it.
        /// </summary>
        protected readonly Dictionary<string, List<Node>> _sceneCache = new Dictionary<string, List<Node>>();

        public SceneCache(ServiceContainer container)
            : base(container)
        {
            _rootContentManager = container.GetService<ISlotContentManagerProvider>().GetRootContentManager();
        }

        public virtual Node GetScene(string path)
        {
            lock (_sceneCache)
            {
                if (!_sceneCache.ContainsKey(path))
                {
                    _sceneCache[path] = new List<Node>();
                }

                if (_sceneCache[path].Any())
                {
                    Node scene = _sceneCache[path].First();
                    _sceneCache[path].Remove(scene);

                    return scene;
                }

                return BuildScene(path);
            }
        }

        public virtual void PutScene(string path, Node scene)
        {
            if (scene.Parent != null)
            {
                scene.Parent.RemoveChild(scene);
            }

            lock (_sceneCache)
            {
                if (!_sceneCache.ContainsKey(path))
                {
                    _sceneCache[path] = new List<Node>();
                }

                _sceneCache[path].Add(scene);
            }
        }

        public virtual void GenerateScene(string path)
        {
            lock (_sceneCache)
            {
                if (!_sceneCache.ContainsKey(path))
                {
                    _sceneCache[path] = new List<Node>();
                }

                Node scene = BuildScene(path);
                if (scene != null)
                {
                    // PutScene takes the same lock again; a C# lock is reentrant for the thread
                    // that holds it, so this nested call does not block.
                    PutScene(path, scene);
                }
            }
        }

        /// <summary>
        /// Returns null when no content manager matches the path's zip or when the load gives null;
        /// a scene that loads is initialized before it is returned.
        /// </summary>
        protected Node BuildScene(string path)
        {
            var zip = ResolveContentManager(path);
            if (zip != null)
            {
                var name = System.IO.Path.GetFileName(path);
                var scene = zip.Load<Node>(name, null);
                if (scene != null)
                {
                    scene.Initialize();
                }
                return scene;
            }
            return null;
        }

        private IHierarchicContentManager ResolveContentManager(string path)
        {
            // For example, the path coin/scene_mobile.scene resolves the content manager for
            // coin.zip, and BuildScene then loads scene_mobile.scene from it.
            string zipName = System.IO.Path.GetDirectoryName(path) + ".zip";
            return Solrivex.Common.Util.ContentExtensions.GetByPath(_rootContentManager, zipName);
        }

        protected override void Deinitialize()
        {
            base.Deinitialize();
            // Only scenes sitting in the pool are disposed; scenes handed out and never returned
            // are not in the dictionary.
            foreach (Node scene in _sceneCache.Values.SelectMany(s => s))
            {
                scene.Dispose();
            }
        }
    }
}
