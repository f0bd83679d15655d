/*
 * A scene cache that keeps pooled scenes deinitialized while they sit idle. PutScene detaches a
 * scene, deinitializes it and then pools it. GetScene initializes a pooled scene again before
 * handing it out, and builds a new scene when the pool for that path is empty.
 */
using System.Linq;
using Pulse;
using Pulse.Content;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    public class DeinitializedSceneCache : SceneCache
    {
        public DeinitializedSceneCache(ServiceContainer container) : base(container)
        {
        }

        public override Node GetScene(string path)
        {
            lock (_sceneCache)
            {
                if (!_sceneCache.ContainsKey(path))
                {
                    _sceneCache[path] = new System.Collections.Generic.List<Node>();
                }

                if (_sceneCache[path].Any())
                {
                    Node scene = _sceneCache[path].First();
                    _sceneCache[path].Remove(scene);

                    // Reinitialization is needed because PutScene deinitialized the scene; scenes
                    // from BuildScene come back already initialized, so they skip this step.
                    scene.Initialize();
                    return scene;
                }
                return BuildScene(path);
            }
        }

        public override void PutScene(string path, Node scene)
        {
            if (scene.Parent != null)
            {
                scene.Parent.RemoveChild(scene);
            }

            lock (_sceneCache)
            {
                if (!_sceneCache.ContainsKey(path))
                {
                    _sceneCache[path] = new System.Collections.Generic.List<Node>();
                }

                scene.Deinitialize();
                _sceneCache[path].Add(scene);
            }
        }
    }
}
