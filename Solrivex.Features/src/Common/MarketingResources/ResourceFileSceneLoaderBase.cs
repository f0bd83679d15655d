/*
 * Base for loaders that read a scene Node from the content manager of a resource path the subclass
 * supplies, under a file name the subclass also supplies.
 */
using Pulse.Scene;
using Solrivex.Common.Resources;

namespace Solrivex.Features.Common.MarketingResources
{
	public abstract class ResourceFileSceneLoaderBase : ISceneLoader
	{
		protected abstract string ResourceManagerPath { get; }
		private readonly IResourceManager _resourceManager;
		
		protected ResourceFileSceneLoaderBase (IResourceManager resourceManager)
		{
			_resourceManager = resourceManager;
		}
		
		protected abstract string GetSceneName(string sceneType, string itemType);

		private Pulse.Content.IContentManager GetContentManager() => _resourceManager.GetContentManager(ResourceManagerPath);

		public Node LoadScene(string sceneType, string itemType)
		{
			// If no content manager comes back, the result is null and GetSceneName is not called.
			return GetContentManager()?.Load<Node>(GetSceneName (sceneType, itemType));
		}
	}
}
