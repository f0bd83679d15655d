/*
 * Maps scene-type and item-type pairs to ISceneLoader objects and loads the scene for a pair.
 * Features fill the registry lazily: the first GetLoader call asks every feature from the factory
 * to register its defaults on this object. Loaders are stored either as ready instances or as
 * types that are resolved from the Autofac scope when a lookup reaches them. The same object keeps
 * display type configurations and scene type suffixes, which naming convention loaders read back
 * through INamingConventionSupport.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Autofac;
using Solrivex.Common.Resources;
using Solrivex.Common.Util;
using Solrivex.Features.FeatureSystem;
using Pulse.Scene;

namespace Solrivex.Features.Common.MarketingResources
{
    public class DefaultSceneLoaderConfiguration : IDefaultSceneLoaderConfiguration, INamingConventionSupport
	{
        private readonly ILifetimeScope _lifetimeScope;
        private readonly IFeatureFactory _featureFactory;
        private readonly IResourceManager _resourceManager;
        /// <summary>
        /// A type entry is used only when no instance entry exists under the same key; registering
        /// again under a key replaces the earlier entry.
        /// </summary>
        private readonly Dictionary<SceneLoaderKey, Type> _loaderTypes = new Dictionary<SceneLoaderKey, Type>();
        private readonly Dictionary<SceneLoaderKey, ISceneLoader> _loaders = new Dictionary<SceneLoaderKey, ISceneLoader>();
        private bool _initialized = false;
        private readonly object _syncLock = new object();

		private readonly Dictionary<string, string> _sceneTypeSuffixes = new Dictionary<string, string>();
        private readonly Dictionary<DisplayTypeLoaderKey, DisplayTypeLoaderConfig> _displayTypeConfigurations = new Dictionary<DisplayTypeLoaderKey, DisplayTypeLoaderConfig>();
        public DefaultSceneLoaderConfiguration(ILifetimeScope lifetimeScope, IFeatureFactory featureFactory, IResourceManager resourceManager)
        {
            _lifetimeScope = lifetimeScope;
            _featureFactory = featureFactory;
            _resourceManager = resourceManager;
        }

        private void InitIfNeeded()
        {
            lock (_syncLock)
            {
                if (_initialized)
                {
                    return;
                }

                // If a feature throws here, _initialized stays false and the lock is released, so
                // the next lookup runs registration for all features again.
                _featureFactory.GetFeatures().DoForEach(feature => feature.RegisterDefaultLoaders(this));
                _initialized = true;
            }
        }

		public void ConfigureTypedLoader<TLoader>(SceneLoaderKey key) where TLoader : ISceneLoader
	    {
	        _loaderTypes[key] = typeof (TLoader);
	    }

        public void ConfigureLoader(SceneLoaderKey key, ISceneLoader loader)
        {
            _loaders[key] = loader;
        }

	    public void ConfigureNamingConventionLoader(SceneLoaderKey key, string resourcePath)
	    {
	        // Passing this lets the loader read suffixes at load time, so suffixes registered
	        // after this call still apply.
	        ConfigureLoader(key, new NamingConventionSceneLoader(this, _resourceManager, resourcePath));
        }

		public void ConfigureSceneNameGeneratorLoader(SceneLoaderKey key, string resourcePath, Func<string, string, string> sceneNameGenerator)
		{
			ConfigureLoader(key, new SceneNameGeneratorSceneLoader(_resourceManager, resourcePath, sceneNameGenerator));
		}

		public void ConfigureDisplayTypeLoader(DisplayTypeLoaderKey key, DisplayTypeLoaderConfig config) 
		{
			_displayTypeConfigurations[key] = config;
		}

		public ISceneLoader GetLoader(string sceneType, string itemType)
		{
			InitIfNeeded();
			// Tries six lookups in order and returns the first non-null one: the exact pair
			// instance, then the exact pair type, then the same two for the item-type-only key,
			// then for the scene-type-only key. For example, with only BySceneType("logo")
			// registered as an instance, GetLoader("logo", "x") misses the first four lookups and
			// returns that instance; with nothing matching, it returns null.
			return
				Diff.GetValueOrDefault(_loaders, new SceneLoaderKey (sceneType, itemType)) ??
				CreateLoader (Diff.GetValueOrDefault(_loaderTypes, new SceneLoaderKey (sceneType, itemType))) ??
				Diff.GetValueOrDefault(_loaders, SceneLoaderKey.ByItemType (itemType)) ??
				CreateLoader (Diff.GetValueOrDefault(_loaderTypes, SceneLoaderKey.ByItemType (itemType))) ??
				Diff.GetValueOrDefault(_loaders, SceneLoaderKey.BySceneType (sceneType)) ??
				CreateLoader (Diff.GetValueOrDefault(_loaderTypes, SceneLoaderKey.BySceneType (sceneType)));
		}

		public Node LoadDefaultScene(string sceneType, string itemType)
		{
			// Returns null rather than throwing when no loader matches.
			return GetLoader(sceneType, itemType)?.LoadScene(sceneType, itemType);
		}

		public DisplayTypeLoaderConfig GetDisplayTypeConfig(DisplayTypeLoaderKey key) 
		{
			return Diff.GetValueOrDefault(_displayTypeConfigurations, key);
		}

        private ISceneLoader CreateLoader(Type loaderType)
        {
            // A type entry is resolved from the scope on each lookup that reaches it; the
            // constraint on ConfigureTypedLoader keeps the cast valid.
            return loaderType == null ? null : (ISceneLoader)_lifetimeScope.Resolve(loaderType);
        }

		public void RegisterSceneTypeSuffix(string sceneType, string suffix) 
		{
			_sceneTypeSuffixes [sceneType] = suffix;
		}

		public IReadOnlyDictionary<string, string> GetSceneTypeSuffixes() 
		{
			// The wrapper shares the live dictionary, so later RegisterSceneTypeSuffix calls show
			// through it.
			return new ReadOnlyDictionary<string,string> (_sceneTypeSuffixes);
		}
	}
}
