/*
 * Plugs the Endless Offer feature into the feature system. RegisterServices adds its services to
 * the Autofac container. The feature counts as on only when a client property says so, and its
 * resources count as ready only when the downloadable bundle is. The remaining overrides declare
 * how the host should drive it: the init operation and refresh config, server error codes mapped
 * to exception types, the payment success handler, scene loaders for offer items, pre-trigger and
 * trigger handlers, and the compensation template name.
 */
using System;
using System.Collections.Generic;
using Autofac;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Services;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.Compensations;
using Solrivex.Features.Common.Services;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.Triggers.Services;
using Solrivex.FeaturePlugins.EndlessOffer.Actions;
using Solrivex.FeaturePlugins.EndlessOffer.ClientEvents;
using Solrivex.FeaturePlugins.EndlessOffer.Initialization;
using Solrivex.FeaturePlugins.EndlessOffer.Services;
using Solrivex.Network.Api.EndlessPersonalOffer;
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.EndlessOffer
{
    public class EndlessOfferFeature : FeatureBase
    {
        public override string Name => "EndlessOffer";
        public override string ResourceBundleName => "EndlessOffer";
        /// <summary>
        /// Evaluates to "EndlessOffer.resourcePatchUrl", the same key as
        /// EndlessOfferConstants.ClientProperties.PatchResourceUrl.
        /// </summary>
        public override string ResourcePatchClientProperty => $"{Name}.resourcePatchUrl";
        public const string ItemsResourcePath = "Features/EndlessOffer/EndlessOfferItems.zip";

        public override void RegisterServices(ContainerBuilder builder)
        {
            base.RegisterServices(builder);
            
            // InstancePerLifetimeScope gives one shared instance per Autofac lifetime scope. So
            // everything resolved in the same scope sees the same API service, manager, client
            // events, loader and trigger counter.
            builder.RegisterType<EndlessPersonalOfferApiService>().InstancePerLifetimeScope();
            builder.RegisterType<EndlessOfferManager>().As<IEndlessOfferManager>().InstancePerLifetimeScope();
            builder.RegisterType<EndlessOfferClientEvents>().As<IEndlessOfferClientEvents>().InstancePerLifetimeScope();
            builder.RegisterType<EndlessOfferResourceLoader>().As<IEndlessOfferResourceLoader>().InstancePerLifetimeScope();
            // AsSelf means the counter is resolved by its concrete type, not by an interface.
            builder.RegisterType<EndlessOfferTriggerCounter>().AsSelf().InstancePerLifetimeScope();
            // No lifetime is given, so Autofac's default applies: a new handler instance for each
            // resolution. This is the type listed in PreTriggerActions.
            builder.RegisterType<EndlessOfferPreTriggerHandler>();
        }
        
        public override bool IsEnabled(IClientProperties clientProperties)
        {
            return clientProperties.Get<bool>(EndlessOfferConstants.ClientProperties.Enabled);
        }
        
        public override bool IsResourcesReady(IDownloadableResourceManager downloadableResourceManager)
        {
            return downloadableResourceManager.IsBundleReady(EndlessOfferConstants.DownloadableBundleName);
        }

        public override Type InitOperationType => typeof(InitEndlessOfferOperation);

        /// <summary>
        /// A new config is built on each access, tied to this feature's name and init operation and
        /// accepting every refresh hint.
        /// </summary>
        public override RefreshTargetConfig RefreshConfig => new RefreshTargetConfig(Name, InitOperationType, RefreshTargetConfig.AllHints);

        /// <summary>
        /// Each access builds a fresh list pairing a server error code string with the exception
        /// type for that code.
        /// </summary>
        public override List<Tuple<string, Type>> KnownServerErrors =>
            new List<Tuple<string, Type>>
            {
                Tuple.Create("E_ENDLESS_PO_NOT_FOUND_ITEM_ENDLESS_PO", typeof(EndlessPersonalOfferNotFoundItemException)),
                Tuple.Create("E_ENDLESS_PO_NOT_COLLECTED_PAID_ITEM", typeof(EndlessPersonalOfferNotCollectedPaidItemException))
            };

        public override Type PaymentSuccessHandler => typeof(EndlessOfferSuccessHandler);

        public override void RegisterDefaultLoaders(IDefaultSceneLoaderConfiguration config)
        {
            // Scene "endlessOffer" with item type "usd" always loads "coins_endlessOffer.scene"
            // from the items zip. The lambda ignores both of its arguments.
            config.ConfigureSceneNameGeneratorLoader(
                        SceneLoaderKey.BySceneAndItemTypes("endlessOffer", EndlessOfferConstants.Usd),
                        ItemsResourcePath,
                        (sceneType, itemType) => "coins_endlessOffer.scene");
            
            // The XP booster scene name takes the currency's first label, so that label list must not be
            // empty.
            config.ConfigureSceneNameGeneratorLoader(
                        SceneLoaderKey.BySceneAndItemTypes("endlessOffer", CurrencyType.XpBooster.GetDescription()),
                        ItemsResourcePath,
                        (sceneType, itemType) => $"{CurrencyType.XpBooster.GetLabels()[0]}_endlessOffer.scene");
            
            // Keyed by scene type alone, unlike the two loaders above, which also key on the item
            // type; names come from the loader's naming convention within the same zip.
            config.ConfigureNamingConventionLoader(SceneLoaderKey.BySceneType("endlessOffer"), ItemsResourcePath);
        }

        public override List<Type> PreTriggerActions => new List<Type> { typeof(EndlessOfferPreTriggerHandler) };

        /// <summary>
        /// The trigger name "endlessOffer" is bound to EndlessOfferTriggerHandler.
        /// </summary>
        public override List<TriggerAction> TriggerActions => new List<TriggerAction>
        {
            new TriggerAction("endlessOffer", typeof(EndlessOfferTriggerHandler))
        };
        
        /// <summary>
        /// Resolves to "endless_personal_offer_currency", the same string used as the payment type.
        /// </summary>
        public override string CompensationGiftNameToUseMultiInboxTemplate => EndlessOfferConstants.PaymentType;
    }
}
