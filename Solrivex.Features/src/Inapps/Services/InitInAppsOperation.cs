/*
 * Fetches the in-app message list as a batch operation and prepares it for use. It records a start
 * timestamp, then, if "features.inapps.enabled" (default true) allows, awaits ListInApps. For the
 * result it cleans the resource cache against the new list, hands the list to the manager, and
 * starts loading every message's resource, in that order.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Network.Api.Inapp.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.Inapps.Services
{
	public class InitInAppsOperation : BatchOperationBase
    {
        private readonly IInAppService _inAppService;
        private readonly IInAppResourceLoader _inAppResourceLoader;
        private readonly IInAppManager _inAppManager;
        private readonly IClientProperties _clientProperties;
        private readonly IAnalyticsService _analytics;
        private readonly IDataIntegrity _dataIntegrity;

        public InitInAppsOperation(IOperationContext context, IInAppService inAppService, IInAppResourceLoader inAppResourceLoader, IInAppManager inAppManager, IClientProperties clientProperties, IAnalyticsService analytics,
            IDataIntegrity dataIntegrity)
            : base(context)
        {
            _inAppService = inAppService;
            _inAppResourceLoader = inAppResourceLoader;
            _inAppManager = inAppManager;
            _clientProperties = clientProperties;
            _analytics = analytics;
            _dataIntegrity = dataIntegrity;
        }

        protected override async Task InternalExecute()
        {
            // Recorded even when the feature is disabled and nothing is fetched.
            TrackEventUtil.StartInitInapps = TrackEventUtil.GetTimeStamp();

            if (ShouldExecute())
            {
                var res = await _inAppService.ListInApps().ConfigureAwait(false);
                res.Do(inAppList =>
                {
                    // A null response or list cleans the cache against an empty list.
                    _inAppResourceLoader.CleanupCache(inAppList != null ? inAppList.List : new List<InAppMessageDTO>());

                    // With InAppManager, this replaces inAppList.List with a copy lacking
                    // "fb_like" messages, so the loop below loads only the kept ones.
                    _inAppManager.SetInAppList(inAppList);
                    if (inAppList != null && inAppList.List != null)
                    {
                        foreach (var inAppMessage in inAppList.List)
                        {
                            _inAppResourceLoader.StartLoadingResource(inAppMessage);
                        }
                    }
                });
            }
        }

        public override string BatchCommandName
        {
            get { return "inapp.listInApps"; }
        }

        /// <summary>
        /// Defaults to true when the property is absent.
        /// </summary>
        public override bool ShouldExecute()
        {
            return _clientProperties.Get("features.inapps.enabled", true);
        }
    }
}
