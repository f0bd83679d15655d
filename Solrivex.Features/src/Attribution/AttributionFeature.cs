/*
 * Feature module for attribution. It registers the advertisement API service, the tracking service
 * and the tracking data provider with Autofac, one instance per lifetime scope each. It is on
 * unless features.attribution.enabled is set to false, and it names InitAttributionOperation as
 * its init operation.
 */
using Autofac;
using Solrivex.Common.Attribution;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.FeatureSystem;
using Solrivex.Network.Api.Advertisement;

namespace Solrivex.Features.Attribution
{
	public class AttributionFeature : FeatureBase
	{
		public override string Name => "Attribution";

		public override void RegisterServices(ContainerBuilder builder)
		{
			base.RegisterServices(builder);

			// Registered without As, so it resolves only as its concrete type.
			builder
				.RegisterType<AdvertisementApiService>()
				.InstancePerLifetimeScope();

			builder.RegisterType<AttributionTrackingService>()
				.As<IAttributionTrackingService>()
				.InstancePerLifetimeScope();

			builder.RegisterType<AttributionTrackingDataProvider>()
				.As<IAttributionTrackingDataProvider>()
				.InstancePerLifetimeScope();
		}

		public override bool IsEnabled(IClientProperties clientProperties)
		{
			return clientProperties.Get("features.attribution.enabled", true);
		}

		public override System.Type InitOperationType => typeof(InitAttributionOperation);
	}
}
