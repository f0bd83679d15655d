/*
 * Registers the Choose CRM services with Autofac and declares how the feature is initialized and
 * refreshed. The service and the resource loader are registered once per lifetime scope, so the
 * init operation, the flow action and the popup controller share one State and loader within a
 * scope.
 */
using System;
using System.Collections.Generic;
using Solrivex.Features.FeatureSystem;
using Autofac;
using Solrivex.Features.Common.Services;
using Solrivex.Features.ChooseCrm.Initialization;
using Solrivex.Features.ChooseCrm.Services;
using Solrivex.Features.ChooseCrm.ClientEvents;
using Solrivex.Network.Api.ChooseCRM;

namespace Solrivex.Features.ChooseCrm {
	public class ChooseCrmFeature : FeatureBase {
		public override string Name => "ChooseCrm";

		public override void RegisterServices(ContainerBuilder builder) {
			base.RegisterServices(builder);
			builder.RegisterType<ChooseCRMApiService>();
			builder.RegisterType<ChooseCrmService>().As<IChooseCrmService>().InstancePerLifetimeScope();
			builder.RegisterType<ChooseCrmResourceLoader>().InstancePerLifetimeScope();
			builder.RegisterType<ChooseCrmClientEvents>().As<IChooseCrmClientEvents>();
		}

		public override Type InitOperationType => typeof(InitChooseCrmOperation);
		/// <summary>
		/// Refresh reruns InitChooseCrmOperation under the Relogin hint.
		/// </summary>
		public override RefreshTargetConfig RefreshConfig => new RefreshTargetConfig(Name,
			InitOperationType,
			new List<RefreshHint> {RefreshHint.Relogin});

		/// <summary>
		/// Pairs the server code E_NO_ACTIVE_STATE with NoActiveStateException, the type
		/// ChooseCrmPopupController catches to close the popup with a null result.
		/// </summary>
		public override List<Tuple<string, Type>> KnownServerErrors => new List<Tuple<string, Type>> {
			new Tuple<string, Type>("E_NO_ACTIVE_STATE", typeof(NoActiveStateException)),
		};
	}
}
