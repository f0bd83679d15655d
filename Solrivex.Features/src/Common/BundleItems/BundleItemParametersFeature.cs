/*
 * Registers BundleItemParameterHelper as IBundleItemParameterHelper, with one instance per Autofac
 * lifetime scope.
 */
using Autofac;
using Solrivex.Features.FeatureSystem;

namespace Solrivex.Features.Common.BundleItems {
	public class BundleItemParametersFeature : FeatureBase {
		public override string Name => "BundleItemParameters";

		public override void RegisterServices(ContainerBuilder builder) {
			base.RegisterServices(builder);
			builder.RegisterType<BundleItemParameterHelper>().As<IBundleItemParameterHelper>().InstancePerLifetimeScope();
		}
	}
}
