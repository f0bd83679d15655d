/*
 * Loads and unloads a set of shared scenes under one parent entity. Load asks the resource manager
 * for one scene per configuration, records it in ResourceScenes in the same order and attaches it
 * to the parent. Unload relies on that matching order: it pairs each configuration with the scene
 * at the same index, detaches the scene and clears the configuration's zip from the resource
 * manager.
 */
using System.Collections.Generic;
using System.Threading;
using MinigameEngine.Configuration.Elements;
using MinigameEngine.Resources;
using Pulse;

namespace MinigameEngine
{
    public class SharedResources
    {
        #region Private Variables
        private readonly IResourceEntity _parent;
        private readonly IResourceManager _resourceManager;
        /// <summary>
        /// Stored here but not read by Load or Unload.
        /// </summary>
        private CancellationToken _token;
        #endregion

        #region Public Properties
        public List<ResourcesConfiguration> Configurations { get; set; }
        /// <summary>
        /// Holds scenes in the same order as Configurations, which Unload depends on to match each
        /// scene with its zip.
        /// </summary>
        public List<IResourceEntity> ResourceScenes { get; set; }
        #endregion

        #region ctor
        public SharedResources(
            IResourceEntity parent,
            List<ResourcesConfiguration> configurations,
            IResourceManager resourceManager,
            CancellationToken token)
        {
            _token = token;
            Configurations = configurations;
            _parent = parent;
            _resourceManager = resourceManager;
            ResourceScenes = new List<IResourceEntity>();
        }
        #endregion

        #region Public Methods
        public void Load()
        {
            // Calling Load again without Unload appends a second set of scenes, so the index
            // pairing stays aligned only when each call adds one scene per configuration.
            foreach (var config in Configurations)
            {
                var scene = _resourceManager.GetScene(config.ZipName, config.SceneName, true);
                ResourceScenes.Add(scene);
                _parent.AddChild(scene);
            }
        }

        public void Unload()
        {
            // Stops at the shorter of the two lists, so if Configurations grew after Load, the
            // extra entries have no scene and their zips are not cleared here.
            for (var i = 0; i < Configurations.Count && i < ResourceScenes.Count; i++)
            {
                var config = Configurations[i];
                var scene = ResourceScenes[i];
                _parent.RemoveChild(scene, default(ComponentRemoveMode));
                _resourceManager.Clear(config.ZipName);
            }

            // Emptied only after every paired scene has been detached, so the next Load starts
            // from index zero again.
            ResourceScenes.Clear();
        }
        #endregion
    }
}
