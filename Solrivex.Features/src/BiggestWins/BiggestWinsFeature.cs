/*
 * Plugs the biggest-wins feature into the feature system. It registers the service in the Autofac
 * container, one instance per lifetime scope. It gates the feature on a client property that
 * defaults to on, and names the init operation that the refresh config reuses.
 */
using System;
using Autofac;
using Solrivex.Features.BiggestWins.Initialization;
using Solrivex.Features.Common.Services;
using Solrivex.Features.FeatureSystem;
using Solrivex.Common.Services;
using Solrivex.Features.BiggestWins.Services;

namespace Solrivex.Features.BiggestWins
{
	public class BiggestWinsFeature : FeatureBase
	{
		public override string Name { get; } = "BiggestWins";
		public override void RegisterServices(ContainerBuilder builder)
		{
			base.RegisterServices(builder);
			builder.RegisterType<BiggestWinsService>().As<IBiggestWinsService>().InstancePerLifetimeScope();
		}

		public override bool IsEnabled(IClientProperties clientProperties)
		{
			return clientProperties.Get("features.biggestWins.enabled", true);
		}

		public override Type InitOperationType => typeof(InitBiggestWinsOperation);

		/// <summary>
		/// A new config is built on each read, and it ties refreshes for every hint to the same
		/// init operation.
		/// </summary>
		public override RefreshTargetConfig RefreshConfig => new RefreshTargetConfig(Name, InitOperationType, RefreshTargetConfig.AllHints);
	}
}
