/*
 * Sends the Facebook connect analytics event at most once per user id, and skips stand-alone
 * authorizations.
 */
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.AppsFlyerEvents;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;

namespace Solrivex.Features.Login.fconnect
{
	public class FconnectAnalyticsOperation : AsyncOperationBase
	{
		private readonly IAnalyticsService _analytics;
		private readonly AppStatStore _statStore;
		private readonly IAuthorizationHolder _authHolder;

		public FconnectAnalyticsOperation(IOperationContext context, IAnalyticsService analytics, AppStatStore statStore, IAuthorizationHolder authHolder)
			: base(context)
		{
			_analytics = analytics;
			_statStore = statStore;
			_authHolder = authHolder;
		}

		protected override Task InternalExecute()
		{
			if (!_authHolder.IsStandAlone)
			{
				// The store's link flag is set right after tracking, so later runs for the same
				// user id skip the event.
				if (!_statStore.IsLinkToFacebook(_authHolder.UserId))
				{
					_analytics.TrackEvent(new FConnectEvent());
					_statStore.LinkToFacebook(_authHolder.UserId);
				}
			}

			return Task.FromResult(VoidType.Value);
		}
	}
}
