/*
 * Registers the piggy bank feature. It sets up scene loaders for collectibles and for the
 * "piggy_bank_break" item. It maps the "piggyBank" trigger to PiggyBankTriggerHandler. It also
 * supplies an after-purchase config that runs PiggyBankBreakOperation for purchases with the
 * "piggy_bank_break" extra type, with IPiggyBankManager as the manager type.
 */
using System.Collections.Generic;
using Solrivex.Features.Common;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.Compensations;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.PiggyBank.Services;
using Solrivex.Features.PiggyBank.Triggers;
using Solrivex.Features.PiggyBank.UI;
using Solrivex.Features.Triggers;
using Solrivex.Features.Triggers.Services;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.PiggyBank
{
    public class PiggyBankFeature : FeatureBase
    {
        /// <summary>
        /// Collectible scenes load from this archive; the "piggy_bank_break" item loads from
        /// ItemsResourcePath.
        /// </summary>
        public const string CompensationResourcePath = "Popups/PiggyBankPopup.zip";
        public const string ItemsResourcePath = "Popups/PiggyBankItems.zip";

        public override string Name => "PiggyBank";

        public override void RegisterDefaultLoaders(IDefaultSceneLoaderConfiguration config)
        {
            // The generic loader names the scene after the item type, so item type "abc" loads
            // "abc.scene".
            config.ConfigureSceneNameGeneratorLoader(SceneLoaderKey.BySceneType("piggyBank.collectibleItem"),
                CompensationResourcePath, (sceneType, itemType) => itemType + ".scene");

            // The XP booster currency gets its own entry, keyed by both scene and item type. Its
            // scene is named after the currency's first label rather than its description.
            config.ConfigureSceneNameGeneratorLoader(
                SceneLoaderKey.BySceneAndItemTypes("piggyBank.collectibleItem",
                    CurrencyType.XpBooster.GetDescription()),
                CompensationResourcePath, (sceneType, itemType) =>
                    CurrencyType.XpBooster.GetLabels()[0] + ".scene");

            // Items of type "piggy_bank_break" use the naming-convention loader over the items
            // archive.
            config.ConfigureNamingConventionLoader(SceneLoaderKey.ByItemType("piggy_bank_break"), ItemsResourcePath);
        }

        public override List<TriggerAction> TriggerActions
        {
            get
            {
                // Each get builds a new list, so changes made by callers are not kept.
                var result = new List<TriggerAction>();
                result.Add(new TriggerAction("piggyBank", typeof(PiggyBankTriggerHandler)));

                return result;
            }
        }

        /// <summary>
        /// Created once per feature instance by the property initializer. No purchase types are
        /// excluded, and the priority is 9.
        /// </summary>
        public override AfterPurchaseHandlerConfig AfterPurchaseHandlerConfig { get; } =
            new AfterPurchaseHandlerConfig
            {
                ExcludedPurchaseTypes = new List<string>(),
                FeatureExtraType = "piggy_bank_break",
                HandlerOperation = typeof(PiggyBankBreakOperation),
                Priority = 9,
                ManagerType = typeof(IPiggyBankManager)
            };
    }
}
