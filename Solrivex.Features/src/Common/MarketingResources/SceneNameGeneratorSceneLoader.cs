/*
 * Loads a scene from a fixed resource path, taking the file name from a caller-supplied function
 * of scene type and item type.
 */
using System;
using Solrivex.Common.Resources;

namespace Solrivex.Features.Common.MarketingResources
{
	public class SceneNameGeneratorSceneLoader : ResourceFileSceneLoaderBase
	{
		private readonly Func<string, string, string> _sceneNameGenerator;
		
		public SceneNameGeneratorSceneLoader (IResourceManager resourceManager, string resourcePath, Func<string, string, string> sceneNameGenerator) : base(resourceManager)
		{
			_sceneNameGenerator = sceneNameGenerator;
			ResourceManagerPath = resourcePath;
		}

		protected override string ResourceManagerPath { get; }

		/// <summary>
		/// The generator's result is used as given; no ".scene" extension is added here.
		/// </summary>
		protected override string GetSceneName(string sceneType, string itemType) => _sceneNameGenerator(sceneType, itemType);
    }
}
