/*
 * Default base for features. Every optional member returns null, false or an empty list, or does
 * nothing, so a subclass overrides only what it needs and must supply Name. RegisterServices reads
 * several of these overridable members and registers each non-null type with the Autofac container
 * builder, so overriding one of those members also makes its type resolvable. The remaining
 * members are only returned as data for other code to read. IsEnabled and IsResourcesReady both
 * default to false, so a feature that does not override them is neither enabled nor ready.
 */
using System;
using System.Collections.Generic;
using Autofac;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.Common.Services;
using Solrivex.Features.Triggers.Services;
using Solrivex.Machines;
using Solrivex.Network.Api.Common.Dto;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Features.FeatureSystem
{
	public abstract class FeatureBase : IFeature
	{
		public abstract string Name { get; }
		public virtual string FeatureResourceFolder => null;
		public virtual string ResourceBundleName => null;

		public virtual string ResourcePatchClientProperty => null;

		public virtual void RegisterServices(ContainerBuilder builder)
		{
			// A null list is skipped; each listed type is registered with Autofac's default
			// lifetime, a new instance per dependency.
			InAppActionConfigurations?.DoForEach(type => builder.RegisterType(type));
			FlowInterceptors?.DoForEach(type => builder.RegisterType(type));
			// The controller and view types of an inbox item are registered together whenever the
			// configuration object is set.
			if (InboxItemConfiguration != null)
			{
				builder.RegisterType(InboxItemConfiguration.ItemControllerConfiguration);
				builder.RegisterType(InboxItemConfiguration.ItemViewConfiguration);
			}
			if (InboxCountConfiguration != null)
			{
				builder.RegisterType(InboxCountConfiguration);
			}
			if (InboxCollectiblesSource != null)
			{
				builder.RegisterType(InboxCollectiblesSource);
			}
			if (InboxCollectiblesTarget != null)
			{
				builder.RegisterType(InboxCollectiblesTarget);
			}
			if (PaymentSuccessHandler != null)
			{
				builder.RegisterType(PaymentSuccessHandler);
			}
			if (LobbyInitPostProcessor != null)
			{
				builder.RegisterType(LobbyInitPostProcessor);
			}
			if (LobbyAfterStartProcessor != null)
			{
				builder.RegisterType(LobbyAfterStartProcessor);
			}
			if (SlotStartHandler != null)
			{
				builder.RegisterType(SlotStartHandler);
			}
			if (SlotCloseHandler != null)
			{
				builder.RegisterType(SlotCloseHandler);
			}

			// TriggerActions defaults to an empty list, so the null check only matters for
			// overrides that return null. Unlike the other types, action types get one shared
			// instance per lifetime scope.
			TriggerActions?.DoForEach(act =>
											builder.RegisterType(act.ActionType)
											       .InstancePerLifetimeScope());

			// Only the single CustomItemParameterHelper is registered; extra types returned by an
			// override of CustomItemParameterHelpers are not registered by this method.
			if (CustomItemParameterHelper != null)
			{
				builder.RegisterType(CustomItemParameterHelper);
			}
		}
				
		public virtual bool IsEnabled(IClientProperties clientProperties) => false;

		public virtual bool IsResourcesReady(IDownloadableResourceManager downloadableResourceManager) => false;

	    /// <summary>
	    /// Each read builds a new empty list, so items a caller adds are not kept; the same holds
	    /// for KnownServerErrors, PreTriggerActions and TriggerActions.
	    /// </summary>
	    public virtual List<Type> InitOperationTypes => new List<Type>();

		public virtual Type InitOperationType => null;

        public virtual Type ScrollPluginType => null;

        public virtual Type MultiFeatureBannerChildPluginType => null;

        public virtual Type HrrScrollPluginType => null;

        public virtual List<Type> InAppActionConfigurations => null;

		public virtual List<FeatureBannerConfiguration> BannerActionConfigurations => null;

		public virtual List<Type> FlowInterceptors => null;

		public virtual void RegisterInteractionRules(IFlowInteractionRules interactionRules)
		{
		}

		public virtual RefreshTargetConfig RefreshConfig => null;

		public virtual CompositeChildConfig GameCompositeChildConfig => null;

		public virtual SlotFooterControllerConfiguration SlotFooterControllers => null;

		public virtual CompositeChildConfig LobbyCompositeChildConfig => null;

		public virtual InboxItemConfiguration InboxItemConfiguration => null;

		public virtual InboxRewardConfiguration InboxRewardConfiguration => null;

		public virtual Type InboxCountConfiguration => null;

		public virtual Type InboxCollectiblesSource => null;

		public virtual Type InboxCollectiblesTarget => null;

		public virtual CompensationUpdateConfig CompensationUpdateConfig => null;

		public virtual AfterCompensationHandlerConfig AfterCompensationHandlerConfig => null;

		public virtual LevelMapHandlerConfig LevelMapHandlerConfig => null;

		public virtual PurchaseUpdateConfig PurchaseUpdateConfig => null;

		public virtual AfterPurchaseHandlerConfig AfterPurchaseHandlerConfig => null;

		public virtual PurchaseSectionDisposeHandlerConfig PurchaseSectionDisposeHandlerConfig => null;

		public virtual List<Type> GetSlotComponentProviders(string gameId) => null;

		public virtual bool SuccessPurchaseViewCollectibleMode => false;

		public virtual List<Tuple<Type, Func<ServiceContainer, object>>> GetSlotReusableComponents(string gameId) => null;

		public virtual void RegisterDefaultLoaders(IDefaultSceneLoaderConfiguration config) { }

		public virtual List<string> AutoCollectCompensationTypes => null;

	    public virtual string PurchaseCurrency => null;
		public virtual List<string> AdditionalPurchaseCurrencies => null;

		public virtual FlowActionDescription CrmInfoAction => null;

		public virtual List<Tuple<string, Type>> KnownServerErrors => new List<Tuple<string, Type>>();
		public virtual Type PaymentSuccessHandler => null;
		public virtual List<string> AmountParameterNames => null;
		public virtual Type ExtraPurchaseIconCreator => null;
		public virtual List<Type> PreTriggerActions => new List<Type>();

		public virtual List<TriggerAction> TriggerActions => new List<TriggerAction>();

		public virtual List<string> DisabledAmountCollectibleType => null;

		/// <summary>
		/// Defaults to Name, so only a feature whose server-side name differs needs to override it.
		/// </summary>
		public virtual string ServerName => Name;

		public virtual string ForceInitActionName => null;

		public virtual Type EndTooltipCreator => null;

		/// <summary>
		/// Derived from CustomItemParameterHelper: null when that is null, otherwise a new
		/// one-element list on each read.
		/// </summary>
		public virtual List<Type> CustomItemParameterHelpers
			=> CustomItemParameterHelper == null ? null : new List<Type> {CustomItemParameterHelper};

		/// <summary>
		/// A get-only auto-property with no initializer, so it is null unless overridden.
		/// </summary>
		public virtual string ExcludedCompensationItemFromDefaultByName { get; }

		/// <summary>
		/// The base returns null rather than true or false.
		/// </summary>
		public virtual bool? CanCreateGameController(IGameController gameController) { return null; }

		public virtual Type LobbyInitPostProcessor { get; } = null;

		public virtual Type LobbyAfterStartProcessor { get; } = null;

		public virtual Type SlotStartHandler { get; } = null;

		public virtual Type SlotCloseHandler { get; } = null;

		public virtual Type LobbyIconBadgeConfiguration { get; } = null;

		public virtual Type CustomItemParameterHelper { get; } = null;

		/// <summary>
		/// The only settable, non-virtual member; it holds whatever panel is assigned to this
		/// instance.
		/// </summary>
		public ISlotPanel SlotPanel { get; set; }

		public virtual string CompensationGiftNameToUseMultiInboxTemplate => null;
	}
}
