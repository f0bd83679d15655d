/*
 * Sets up the continues-purchase feature: three scene loaders that take their scenes from one zip
 * resource, the name of the amount parameter, and how compensations in its currency are updated
 * and opened from the inbox.
 */
using System.Collections.Generic;
using Autofac;
using Solrivex.Common.Flows;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.FeatureSystem;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.FeaturePlugins.ContinuesPurchase
{
    public class ContinuesPurchaseFeature : FeatureBase
    {
        private const string ItemsResourcePath = "Popups/ContinuesPurchaseItems.zip";

        public override string Name => "ContinuesPurchase";

        /// <summary>
        /// Each key pairs a scene type with the "continues_purchase" item type and builds the scene
        /// name from the item type. For example, the first loader yields
        /// "continues_purchase_compensation_item.scene".
        /// </summary>
        public override void RegisterDefaultLoaders(IDefaultSceneLoaderConfiguration config)
        {
            base.RegisterDefaultLoaders(config);

            config.ConfigureSceneNameGeneratorLoader(
                SceneLoaderKey.BySceneAndItemTypes("compensation.item", "continues_purchase"),
                ItemsResourcePath,
                (sceneType, itemType) => itemType + "_compensation_item.scene");

            config.ConfigureSceneNameGeneratorLoader(
                SceneLoaderKey.BySceneAndItemTypes("compensation.singleInbox", "continues_purchase"),
                ItemsResourcePath,
                (sceneType, itemType) => itemType + "_compensation_inbox.scene");

            config.ConfigureSceneNameGeneratorLoader(
                SceneLoaderKey.BySceneAndItemTypes("universal_item", "continues_purchase"),
                ItemsResourcePath,
                (sceneType, itemType) => itemType + "_universal_item.scene");
        }

        /// <summary>
        /// Each access returns a new list, so a caller that changes it does not affect later calls.
        /// </summary>
        public override List<string> AmountParameterNames => new List<string>{"stampsCount"};

        /// <summary>
        /// The update operation reuses InitOperationType. The inbox redirect ignores the gift and
        /// always returns a "continuous_purchase" flow action.
        /// </summary>
        public override CompensationUpdateConfig CompensationUpdateConfig => new CompensationUpdateConfig()
        {
            FeatureCurrencyType = "continues_purchase",
            UpdateOperation = InitOperationType,
            InboxRedirectActionGenerator = (SimpleCompensationDTO gift) => new FlowActionDescription("continuous_purchase"),
        };
    }
}
