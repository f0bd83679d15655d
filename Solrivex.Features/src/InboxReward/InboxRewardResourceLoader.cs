/*
 * Loads downloaded inbox reward scenes through the shared resource loader base, using the
 * INBOX_CRM_REWARD download type and sceneInbox.scene. Each created reward view gets its feature
 * type set, and extra purchase items fall back to a default scene when no downloaded view is
 * available.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Analytics;
using Solrivex.Common.Downloading;
using Solrivex.Common.Downloading.Icons;
using Solrivex.Common.View;
using Solrivex.Features.Common;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.FeatureSystem;
using Pulse.Scene;
namespace Solrivex.Features.InboxReward
{
	public class InboxRewardResourceLoader : AbstractResourceLoader<InboxRewardView>, IInboxRewardResourceLoader
	{
		readonly IDefaultSceneLoaderConfiguration _defaultSceneLoader;
		readonly Dictionary<string, int> _uniqueIdsDictionary = new Dictionary<string, int>();
		public InboxRewardResourceLoader(IDownloadManager downloadManager,
		                                 IAnalyticsService analytics,
		                                 DownloadHelper downloadHelper,
		                                 IDownloadResourceLoader downloadResourceLoader,
		                                 IViewFactory viewFactory,
		                                 IDownloadTaskCreator downloadTaskCreator,
		                                 IDefaultSceneLoaderConfiguration defaultSceneLoader)
		                              : base(downloadManager, analytics, downloadHelper, downloadResourceLoader, viewFactory, downloadTaskCreator)
		{
			_defaultSceneLoader = defaultSceneLoader;
		}
		protected override string DownloadType => "INBOX_CRM_REWARD";
		protected override string SceneName => "sceneInbox.scene";
		public Node CreateExtraPurchaseItemView(string url,
		                                        string extraPurchaseItemName)
		{
			// When InnerCreatePopupView returns null, the same item name is loaded from the
			// universal_item_cut default scene instead.
			var view = InnerCreatePopupView<Node>(url, extraPurchaseItemName + ".scene", false) ??
				_defaultSceneLoader.LoadDefaultScene("universal_item_cut", extraPurchaseItemName);
			return view;
		}
		public InboxRewardView CreateInboxReward<TFeature>(string url) where TFeature : IFeature
		{
			var view = CreatePopupView(url);
			if (view != null)
			{
				// Setting the feature type is what lets InboxRewardControllerCreator match the
				// view to its feature.
				view.FeatureType = typeof(TFeature);
			}
			return view;
		}
		public bool InboxRewardExistsByUrl(string url) => IsLoaded(url);
		/// <summary>
		/// Gives each distinct popupInfo a fixed number, starting at 1; a new key gets the last
		/// value in the dictionary's enumeration order plus one. For example, "a" gets 1, then "b"
		/// gets 2, and "a" again returns 1.
		/// </summary>
		protected override string GetId(string popupInfo)
		{
			if (_uniqueIdsDictionary.ContainsKey(popupInfo)) return _uniqueIdsDictionary[popupInfo].ToString();
			if (_uniqueIdsDictionary.Count > 0)
			{
				var maxId = _uniqueIdsDictionary.Values.LastOrDefault();
				_uniqueIdsDictionary[popupInfo] = maxId + 1;
			}
			else
			{
				_uniqueIdsDictionary[popupInfo] = 1;
			}
			return _uniqueIdsDictionary[popupInfo].ToString();
		}
	}
}
