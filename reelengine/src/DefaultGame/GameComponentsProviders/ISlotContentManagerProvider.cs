/*
 * Hands out hierarchical content managers for separate asset scopes of a slot game, some picked by
 * module id or bonus round id, and loads a scene node from a chosen manager by scene name.
 */
using Pulse.Content;
using Pulse.Scene;

namespace ReelEngine.DefaultGame.GameComponentsProviders
{
	/// <summary>
	///    Provides IHierarchicContentManager.
	/// </summary>
	public interface ISlotContentManagerProvider
	{
		IHierarchicContentManager GetContentManagerByPath(string path);
		IHierarchicContentManager GetSlotContentManager();
		IHierarchicContentManager GetIconsContentManager();
		IHierarchicContentManager GetModuleContentManager(string moduleId);
		IHierarchicContentManager GetRootContentManager();
		IHierarchicContentManager GetConfigContentManager();
		IHierarchicContentManager GetModuleConfigContentManager(string moduleId);
		IHierarchicContentManager GetStartFreeSpinContentManager();
		IHierarchicContentManager GetEndFreeSpinContentManager();
		IHierarchicContentManager GetLogoContentManager();
		IHierarchicContentManager GetAdditionalContentManager();
		IHierarchicContentManager GetModuleAdditionalContentManager(string moduleId);
		IHierarchicContentManager GetBonusContentManager(string roundId = "");
		IHierarchicContentManager GetPaytableContentManager();
		/// <summary>
		/// Takes the manager as an argument, so a scene can be loaded from any of the scopes
		/// returned above.
		/// </summary>
		Node LoadNodeFromContentManagerByAspect(IHierarchicContentManager contentManager, string sceneName);
	}
}
