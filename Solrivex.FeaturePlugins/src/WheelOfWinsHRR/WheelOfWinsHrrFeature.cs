/*
 * Registers this wheel variant with the feature system. It adds the manager, client events,
 * epic-spins API service, purchase handler and inbox helpers to the Autofac container. It turns
 * the feature on only when its client property is true, and treats resources as ready only when
 * its bundle is ready. It also supplies the init operation, a relogin refresh target, and a slot
 * panel child that is created only when both checks pass. The inbox, in-app and banner
 * configurations point back to this variant's popup operation and action.
 */
using System;
using System.Collections.Generic;
using Autofac;
using Solrivex.Common.Controllers;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.Common.Services;
using Solrivex.Features.FeatureSystem;
using Solrivex.FeaturePlugins.WheelOfWinsHrr.ClientEvents;
using Solrivex.FeaturePlugins.WheelOfWinsHrr.Initialization;
using Solrivex.FeaturePlugins.WheelOfWinsHrr.Inapps;
using Solrivex.FeaturePlugins.WheelOfWinsHrr.Inbox;
using Solrivex.FeaturePlugins.WheelOfWinsHrr.Services;
using Solrivex.FeaturePlugins.WheelOfWinsHrr.Slots;
using Solrivex.FeaturePlugins.WheelOfWinsHrr.UI;
using Solrivex.Machines;
using Solrivex.Network.Api.WheelOfEpicSpins;

namespace Solrivex.FeaturePlugins.WheelOfWinsHrr
{
	public class WheelOfWinsHrrFeature : FeatureBase
	{
		/// <summary>
		/// A separate literal from FeatureName in the constants; RefreshConfig is keyed by this
		/// value.
		/// </summary>
		public override string Name => "wheelOfWinsHrr";

		public override string ResourceBundleName => WheelOfWinsHrrConstants.DownloadableBundleName;

		public override void RegisterServices(ContainerBuilder builder)
		{
			base.RegisterServices(builder);

			// One manager per lifetime scope, so the controllers, views and handlers resolved in
			// the same scope share its state.
			builder.RegisterType<WheelOfWinsHrrManager>()
				.As<IWheelOfWinsHrrManager>()
				.InstancePerLifetimeScope();

			builder.RegisterType<WheelOfWinsHrrClientEvents>()
				.As<IWheelOfWinsHrrClientEvents>()
				.InstancePerLifetimeScope();
			// Registered as its own concrete type, because the manager's constructor asks for the
			// concrete class.
			builder.RegisterType<WheelOfEpicSpinsApiService>()
				.InstancePerLifetimeScope();

			// No lifetime is given, so Autofac's default applies and each resolve gets a new
			// handler.
			builder.RegisterType<WheelOfWinsHrrPurchaseSuccessHandler>();

			builder.RegisterType<WheelOfWinsHrrInboxCountConfiguration>();
			builder.RegisterType<WheelOfWinsHrrInboxRewardUrlGetter>();
			builder.RegisterType<WheelOfWinsHrrInboxRewardViewConfiguration>();
		}

		public override bool IsEnabled(IClientProperties clientProperties)
		{
			// Calls Get<bool> with no explicit default, unlike the popup view's Get<int> with its
			// default of 5.
			return clientProperties.Get<bool>(WheelOfWinsHrrConstants.ClientProperties.Enabled);
		}

		public override bool IsResourcesReady(IDownloadableResourceManager downloadableResourceManager)
		{
			return downloadableResourceManager.IsBundleReady(WheelOfWinsHrrConstants.DownloadableBundleName);
		}

		public override Type InitOperationType => typeof(InitWheelOfWinsHrrOperation);

		public override Type PaymentSuccessHandler => typeof(WheelOfWinsHrrPurchaseRecoveryHandler);

		/// <summary>
		/// A new config is built on each access. It pairs this feature's name with its init
		/// operation under the relogin refresh mode.
		/// </summary>
		public override RefreshTargetConfig RefreshConfig =>
			new RefreshTargetConfig(Name, InitOperationType, RefreshTargetConfig.Relogin);

		CompositeChildConfig _gameCompositeChildConfig;

		/// <summary>
		/// Created once on first access through ??= and cached, so later reads return the same
		/// config object.
		/// </summary>
		public override CompositeChildConfig GameCompositeChildConfig =>
			_gameCompositeChildConfig ??= new CompositeChildConfig
			{
				Registration = new CompositeChildRegistration(
					typeof(WheelOfWinsHrrSlotPanelController), false,
					(clientProperties, downloadableManager) =>
						IsEnabled(clientProperties) && IsResourcesReady(downloadableManager)),
				RootViewFinder = controller => controller.GetChild<GameController>().View
			};

		/// <summary>
		/// Clicking an inbox reward opens this variant's main popup operation. A new configuration
		/// is returned on each access.
		/// </summary>
		public override InboxRewardConfiguration InboxRewardConfiguration => new InboxRewardConfiguration()
		{
			ItemViewConfiguration = typeof(WheelOfWinsHrrInboxRewardViewConfiguration),
			ClickOperationType = typeof(WheelOfWinsHrrPopupOperation),
			FeatureType = typeof(WheelOfWinsHrrFeature)
		};

		public override Type InboxCountConfiguration => typeof(WheelOfWinsHrrInboxCountConfiguration);

		/// <summary>
		/// Built once when the feature is constructed and then returned as the same list each time.
		/// </summary>
		public override List<Type> InAppActionConfigurations { get; } = new List<Type>()
		{
			typeof(OpenWheelOfWinsHrrActionConfiguration)
		};

		public override List<FeatureBannerConfiguration> BannerActionConfigurations { get; } =
			new List<FeatureBannerConfiguration>()
			{
				new FeatureBannerConfiguration()
				{
					// A banner with this in-app type opens the flow named by the popup action.
					BannerType = WheelOfWinsHrrConstants.InAppActions.OpenInapp,
					OpenActionFlowDescription = WheelOfWinsHrrConstants.Actions.Popup
				}
			};
	}
}
