/*
 * Loads a scene from the resource path given at construction. The file name is the item type plus
 * a suffix chosen by the scene type, ending in ".scene". Suffixes registered on the naming support
 * object take precedence; otherwise a fixed table supplies them, and unknown scene types get no
 * suffix.
 */
using Solrivex.Common.Resources;

namespace Solrivex.Features.Common.MarketingResources
{
	public class NamingConventionSceneLoader : ResourceFileSceneLoaderBase
	{
		private readonly INamingConventionSupport _namingConventionSupport;
		
		public NamingConventionSceneLoader (INamingConventionSupport namingConventionSupport, IResourceManager resourceManager, string resourcePath) : base(resourceManager)
		{
			_namingConventionSupport = namingConventionSupport;
			ResourceManagerPath = resourcePath;
		}

		protected override string ResourceManagerPath { get; }

		protected override string GetSceneName(string sceneType, string itemType)
		{
			var sceneTypeSuffix = GetSceneTypeSuffix (sceneType);
			// For example, item type "gold" with scene type "compensation.item" and no registered
			// suffix gives "gold_compensation_item.scene"; an unknown scene type gives
			// "gold.scene".
			return itemType + sceneTypeSuffix + ".scene";
		}

		private string GetSceneTypeSuffix(string sceneType) 
		{
			var sceneTypeSuffixes = _namingConventionSupport.GetSceneTypeSuffixes();
			// A registered suffix gets its underscore added here, while the table entries already
			// include one; a registered empty suffix still yields a trailing "_".
			if (sceneTypeSuffixes.ContainsKey (sceneType))
			{
				return "_" + sceneTypeSuffixes [sceneType];
			}

			switch (sceneType) 
			{
				case "compensation.singlePopup":
					return "_compensation";
				case "compensation.singleInbox":
					return "_compensation_inbox";
				case "compensation.item":
					return "_compensation_item";
				case "personalOffer.bundleItem":
					return "_po_item";
				case "paymentPage.bundleItem":
					return "_pp_item";
				case "paymentPage.bundleTooltip":
						return "_pp_tooltip";
				case "paymentPage.singleTooltip":
						return "_pp_tooltip_single";
				case "paymentPage.wheelBundleItem":
					return "_booster_page";
				case "paymentPage.purchaseSuccessItem":
					return "_success";
				case "paymentPage.inboxNotificationItem":
					return "_inbox_notification";
				case "gWheels.bundleItem":
					return "_gWheels_item";
				case "piggyBank.collectibleItem":
					return "_piggy";
				case "piggyBank.collectibleItem.inbox":
					return "_piggy_inbox";
				case "universal_item":
					return "_universal_item";
				case "universal_item_cut":
					return "_separate_item";
                case "level_popup":
                    return "_level_popup";
				case "logo":
					return "_logo";
				case "battle_pass":
					return "_battle_pass";
				case "endlessOffer":
					return "_endlessOffer";
				default:
					return "";
							
			}
		}
    }
}
