/*
 * Loads scenes on demand from a configured zip and releases them when the round ends. Each message
 * carries the component under "sceneProvider", which is how GetScene is reached. Every scene
 * returned is recorded so that Deinit can dispose it and then clear the zip's resources.
 */
namespace MinigameEngine.Components
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Configuration.Elements;
    using Messaging;
    using Pulse;
    using Resources;

    public class SceneProviderComponent : RoundComponentBase
    {
        #region Private fields

        private readonly IResourceManager _resourceManager;

        private readonly string _zipName;

        private readonly string _roundSceneZipName;

        private readonly List<IResourceEntity> _loadedScenes = new List<IResourceEntity>();

        #endregion

        public SceneProviderComponent(
            IResourceManager resourceManager,
            List<IResourceEntity> source,
            SceneProviderConfiguration configuration,
            string roundSceneZipName)
            : base(source, configuration.Name)
        {
            _roundSceneZipName = roundSceneZipName;
            _resourceManager = resourceManager;
            _zipName = configuration.ZipName;
        }

        public override void ProcessMessage(RoundMessage message)
        {
            MiniGameEngineTestLogger.AddTestLog($"MGE: Scene Provider Component process message {message.Type}");

            base.ProcessMessage(message);
            message.SetValue("sceneProvider", this);
        }

        public override void Deinit()
        {
            MiniGameEngineTestLogger.AddTestLog($"MGE: Scene Provider Component deinit");

            if (_loadedScenes.Any())
            {
                foreach (var loadedScene in _loadedScenes)
                {
                    if (loadedScene.Parent != null)
                    {
                        // A scene attached to a parent is removed from it in Dispose mode. A
                        // detached scene is disposed directly if it implements IDisposable.
                        loadedScene.Parent.RemoveChild(loadedScene, ComponentRemoveMode.Dispose);
                    }
                    else
                    {
                        var disposable = loadedScene as IDisposable;
                        if (disposable != null)
                        {
                            MiniGameEngineTestLogger.AddTestLog($"MGE: Scene Provider Component, dispose scene");
                            disposable.Dispose();
                        }
                    }
                }
            }

            // The zip is cleared only when it differs, by ordinal comparison, from the round
            // scene's zip, so the round's own scene resources stay loaded.
            if (!_roundSceneZipName.Equals(_zipName, StringComparison.Ordinal))
            {
                _resourceManager.Clear(_zipName);
            }
        }

        public IResourceEntity GetScene(string sceneName)
        {
            var scene = _resourceManager.GetScene(_zipName, sceneName);
            // Recorded before being returned, so Deinit releases it even if the caller never does.
            _loadedScenes.Add(scene);
            MiniGameEngineTestLogger.AddTestLog($"MGE: Scene Provider Component get scene " + sceneName);
            return scene;
        }
    }
}
