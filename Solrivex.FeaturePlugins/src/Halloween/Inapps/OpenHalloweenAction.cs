/*
 * Handles an in-app message by opening the Halloween map. When the Halloween manager reports the
 * event enabled, with state loaded and time left, it starts HalloweenMapOperation; otherwise it
 * does nothing and finishes successfully.
 */
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.FeaturePlugins.Halloween.Services;
using Solrivex.FeaturePlugins.Halloween.UI;
using Solrivex.Features.Inapps.Actions;
using Solrivex.Features.Inapps.Services;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.FeaturePlugins.Halloween.Inapps
{
	public class OpenHalloweenAction : InAppHandlerAction
	{
		private readonly IHalloweenManager _halloweenManager;

		public OpenHalloweenAction(
			InAppMessageDTO inapp,
			FlowActionDescription parentActionDescription,
			IAnalyticsService analytics,
			IHalloweenManager halloweenManager) :
			base(inapp, parentActionDescription, analytics)
		{
			_halloweenManager = halloweenManager;
		}

		protected override Task InnerExecute(IExecutionEnvironment environment)
		{
			// All three conditions must hold. For example, a TimeToEnd of zero or less skips the
			// map even when state is present.
			if (_halloweenManager.Enabled && _halloweenManager.State != null && _halloweenManager.TimeToEnd.TotalMilliseconds > 0)
			{
				return environment.Context.StartOperation<HalloweenMapOperation>(new object[] { null });
			}

			return Task.FromResult(true);
		}
	}
}
