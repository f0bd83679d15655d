/*
 * Describes one pluggable feature to the host app: its name and resource locations, Autofac
 * service registration, an enabled check against client properties and a resource readiness check.
 * Most of the remaining members are hook types and configurations. They plug the feature into init
 * operations, scrolls, banners, flows, inbox, compensation, purchase, slots and the lobby.
 */
using System;
using System.Collections.Generic;
using Autofac;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.Triggers.Services;
using Solrivex.Machines;
using Pulse;

namespace Solrivex.Features.FeatureSystem
{
    public interface IFeature
    {
        string Name { get; }
        /// <summary>
        /// The resource folder, bundle name and patch property are strings that locate the
        /// feature's downloadable resources.
        /// </summary>
        string FeatureResourceFolder { get; }
        string ResourceBundleName { get; }
        string ResourcePatchClientProperty { get; }
        /// <summary>
        /// Receives the app's Autofac ContainerBuilder so the feature can add its own
        /// registrations.
        /// </summary>
        void RegisterServices(ContainerBuilder builder);
        bool IsEnabled(IClientProperties clientProperties);
        bool IsResourcesReady(IDownloadableResourceManager downloadableResourceManager);
        List<Type> InitOperationTypes { get; }
        Type InitOperationType { get; }
        /// <summary>
        /// Members typed as Type hold class types, not instances.
        /// </summary>
        Type ScrollPluginType { get; }
        Type MultiFeatureBannerChildPluginType { get; }
        Type HrrScrollPluginType { get; }
        List<Type> InAppActionConfigurations { get; }
        List<FeatureBannerConfiguration> BannerActionConfigurations { get; }
        List<Type> FlowInterceptors { get; }
        /// <summary>
        /// Receives the shared flow interaction rules so the feature can register its rules into
        /// them.
        /// </summary>
        void RegisterInteractionRules(IFlowInteractionRules interactionRules);
        Common.Services.RefreshTargetConfig RefreshConfig { get; }
        CompositeChildConfig GameCompositeChildConfig { get; }
        SlotFooterControllerConfiguration SlotFooterControllers { get; }
        CompositeChildConfig LobbyCompositeChildConfig { get; }
        InboxItemConfiguration InboxItemConfiguration { get; }
        InboxRewardConfiguration InboxRewardConfiguration { get; }
        Type InboxCountConfiguration { get; }
        Type InboxCollectiblesSource { get; }
        Type InboxCollectiblesTarget { get; }
        CompensationUpdateConfig CompensationUpdateConfig { get; }
        AfterCompensationHandlerConfig AfterCompensationHandlerConfig { get; }
        LevelMapHandlerConfig LevelMapHandlerConfig { get; }
        PurchaseUpdateConfig PurchaseUpdateConfig { get; }
        AfterPurchaseHandlerConfig AfterPurchaseHandlerConfig { get; }
        PurchaseSectionDisposeHandlerConfig PurchaseSectionDisposeHandlerConfig { get; }
        /// <summary>
        /// Takes a game id, so the slot component providers can differ per game.
        /// </summary>
        List<Type> GetSlotComponentProviders(string gameId);
        bool SuccessPurchaseViewCollectibleMode { get; }
        /// <summary>
        /// Each tuple pairs a type with a function that produces an object from a ServiceContainer,
        /// chosen per game id.
        /// </summary>
        List<Tuple<Type, Func<ServiceContainer, object>>> GetSlotReusableComponents(string gameId);
        void RegisterDefaultLoaders(IDefaultSceneLoaderConfiguration config);
        List<string> AutoCollectCompensationTypes { get; }
        string PurchaseCurrency { get; }
        List<string> AdditionalPurchaseCurrencies { get; }
        FlowActionDescription CrmInfoAction { get; }
        /// <summary>
        /// Each tuple pairs a server error string with a Type.
        /// </summary>
        List<Tuple<string, Type>> KnownServerErrors { get; }
        List<string> AmountParameterNames { get; }
        Type PaymentSuccessHandler { get; }
        Type ExtraPurchaseIconCreator { get; }
        List<Type> PreTriggerActions { get; }
        List<TriggerAction> TriggerActions { get; }
        List<string> DisabledAmountCollectibleType { get; }
        string ServerName { get; }
        string ForceInitActionName { get; }
        Type EndTooltipCreator { get; }
        List<Type> CustomItemParameterHelpers { get; }
        string ExcludedCompensationItemFromDefaultByName { get; }
        Type LobbyInitPostProcessor { get; }
        Type LobbyAfterStartProcessor { get; }
        Type SlotStartHandler { get; }
        Type SlotCloseHandler { get; }
        Type LobbyIconBadgeConfiguration { get; }
        string CompensationGiftNameToUseMultiInboxTemplate { get; }
        /// <summary>
        /// Returns a nullable bool, so a feature can also answer with null instead of true or
        /// false.
        /// </summary>
        bool? CanCreateGameController(IGameController gameController);
    }
}
