/*
 * Keeps the downloaded loading screens in line with the scene list in the client property
 * loadingScreen.sceneConfig. The list of screens already on disk is kept as serialized JSON under
 * the Screens key of the PreloadedCustomScreens section in the LoadingScreens settings store.
 * UpdateLoadingScreens deletes stored screens that are expired or no longer configured, then hands
 * every unexpired configured scene to the resource loader. When the loader raises ScreenLoaded,
 * OnScreenLoaded adds that screen and its local path to the stored list. A shared lock keeps these
 * two read-modify-write passes on the stored JSON from interleaving.
 */
using System;
using System.Linq;
using Solrivex.Common.Services;
using Solrivex.Common.Settings;
using Solrivex.Common.Util;
using Solrivex.Network;

namespace Solrivex.Features.LoadingScreen
{
	public class LoadingScreenManager : ILoadingScreenManager, IDisposable
	{
		private const string LoadingScreensStore = "LoadingScreens";
		private const string PreloadedCustomScreensSection = "PreloadedCustomScreens";
		private const string ScreensKey = "Screens";

		private readonly IClientProperties _clientProperties;
		private readonly ISerializer _serializer;
		private readonly ILoadingScreenResourceLoader _resourceLoader;
		private readonly ISettingsManager _settingsManager;
		private readonly ISettingsSection _customLoadingScreensSection;
		/// <summary>
		/// Guards the load, change and save of the stored Screens list in UpdateLoadingScreens and
		/// OnScreenLoaded, so a download completing mid-update cannot overwrite the other's result.
		/// </summary>
		private object _settingsLock = new object();

		public LoadingScreenManager(IClientProperties clientProperties, ISerializer serializer, ILoadingScreenResourceLoader loadingScreenManager, ISettingsManager settingsManager)
		{
			_clientProperties = clientProperties;
			_serializer = serializer;
			_resourceLoader = loadingScreenManager;
			_settingsManager = settingsManager;

			var settingsStore = _settingsManager.GetSettingsStore(LoadingScreensStore);
			_customLoadingScreensSection = settingsStore.GetOrAddSection(PreloadedCustomScreensSection);
			// Without this subscription, finished downloads would never reach the stored list.
			// Dispose removes it again.
			_resourceLoader.ScreenLoaded += OnScreenLoaded;
		}

		public void UpdateLoadingScreens()
		{
			lock (_settingsLock)
			{
				var screensJson = _clientProperties.Get("loadingScreen.sceneConfig", string.Empty);
				// A missing or empty property gives an empty list, so every stored screen is then
				// treated as no longer configured and deleted.
				var scenes = !string.IsNullOrEmpty(screensJson) ? _serializer.Deserialize<System.Collections.Generic.List<LoadingScreenConfig>>(screensJson) : new System.Collections.Generic.List<LoadingScreenConfig>();
				var alreadyDownloadedScreensJson = _customLoadingScreensSection.KeyExists(ScreensKey) ? _customLoadingScreensSection.Get(ScreensKey) : string.Empty;
				var alreadyDownloadedScreens = !string.IsNullOrEmpty(alreadyDownloadedScreensJson) ? _serializer.Deserialize<System.Collections.Generic.List<LoadingScreenConfig>>(alreadyDownloadedScreensJson) : new System.Collections.Generic.List<LoadingScreenConfig>();

				// A stored screen is stale when its end time has passed, or when no configured
				// scene matches it on all of start, end and URL. ScenePath is not compared. For
				// example, a stored entry whose start moved by an hour in the new config matches
				// nothing and is deleted.
				var screensToDelete = alreadyDownloadedScreens.Where(es => es.EndDate <= DateTime.UtcNow || scenes.All(s => s.StartDate != es.StartDate || s.EndDate != es.EndDate || s.SceneUrl != es.SceneUrl)).ToList();
				foreach (var screenToDelete in screensToDelete)
				{
					_resourceLoader.DeleteResource(screenToDelete);
				}
				// The removed entries are the same instances taken from this list, so Except drops
				// exactly them.
				alreadyDownloadedScreens = alreadyDownloadedScreens.Except(screensToDelete).ToList();

				// Only the end time is checked, so scenes that start in the future are downloaded
				// ahead of time. Already stored scenes are passed to the loader as well.
				foreach (var loadingScreenConfig in scenes)
				{
					if (loadingScreenConfig.EndDate > DateTime.UtcNow)
					{
						_resourceLoader.StartDownloadingResource(loadingScreenConfig);
					}
				}

				// An empty result removes the key instead of storing an empty JSON array.
				if (alreadyDownloadedScreens.Any())
				{
					_customLoadingScreensSection.Set(ScreensKey, _serializer.Serialize(alreadyDownloadedScreens));
				}
				else
				{
					_customLoadingScreensSection.DeleteKeyIfExist(ScreensKey);
				}
			}
		}

		/// <summary>
		/// Deletes the resource of every stored screen, then sets the key to an empty string, which
		/// every reader here treats as no screens.
		/// </summary>
		public void ClearLoadingScreens()
		{
			var alreadyDownloadedScreensJson = _customLoadingScreensSection.KeyExists(ScreensKey) ? _customLoadingScreensSection.Get(ScreensKey) : string.Empty;
			if (!string.IsNullOrEmpty(alreadyDownloadedScreensJson))
			{
				var alreadyDownloadedScreens = _serializer.Deserialize<System.Collections.Generic.List<LoadingScreenConfig>>(alreadyDownloadedScreensJson);
				foreach (var screenToDelete in alreadyDownloadedScreens)
				{
					_resourceLoader.DeleteResource(screenToDelete);
				}
				_customLoadingScreensSection.Set(ScreensKey, string.Empty);
			}
		}

		public void Dispose()
		{
			_resourceLoader.ScreenLoaded -= OnScreenLoaded;
		}

		private void OnScreenLoaded(LoadingScreenConfig loadingScreenConfig)
		{
			lock (_settingsLock)
			{
				var alreadyDownloadedScreensJson = _customLoadingScreensSection.KeyExists(ScreensKey) ? _customLoadingScreensSection.Get(ScreensKey) : string.Empty;
				var alreadyDownloadedScreens = !string.IsNullOrEmpty(alreadyDownloadedScreensJson) ? _serializer.Deserialize<System.Collections.Generic.List<LoadingScreenConfig>>(alreadyDownloadedScreensJson) : new System.Collections.Generic.List<LoadingScreenConfig>();

				// The stored entry gets the loader's destination path so it points at the
				// downloaded file.
				loadingScreenConfig.ScenePath = _resourceLoader.GetDestPath(loadingScreenConfig);

				// The screen is added only if no stored entry matches it on start, end and URL, so
				// a scene that finishes downloading twice is kept once.
				if (alreadyDownloadedScreens.All(s => s.StartDate != loadingScreenConfig.StartDate || s.EndDate != loadingScreenConfig.EndDate || s.SceneUrl != loadingScreenConfig.SceneUrl))
				{
					alreadyDownloadedScreens.Add(loadingScreenConfig);
				}

				if (alreadyDownloadedScreens.Any())
				{
					_customLoadingScreensSection.Set(ScreensKey, _serializer.Serialize(alreadyDownloadedScreens));
				}
				else
				{
					_customLoadingScreensSection.DeleteKeyIfExist(ScreensKey);
				}
			}
		}
	}
}
