/*
 * A batch start-up step that fetches the ad banner list from the in-app service and hands it to
 * the banner manager. It runs under the batch command name "inapp.listAdsBanners". The step is
 * gated by the client property "features.webBanners.enabled", which is read as true when unset.
 * When the feature is off, the manager is still initialised, with null, so that it reaches a
 * defined state.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.Banners.Services;

namespace Solrivex.Features.Banners.Initialization
{
    public class InitBannersOperation : BatchOperationBase
    {
        private readonly IClientProperties _clientProperties;
        private readonly IInAppService _inappService;
        private readonly IBannerManager _bannerManager;
        private readonly IAnalyticsService _analyticsService;
        
        public InitBannersOperation(IOperationContext context,
            IClientProperties clientProperties, 
            IInAppService inappService, 
            IBannerManager bannerManager,
            IAnalyticsService analyticsService)
            : base(context)
        {
            _clientProperties = clientProperties;
            _inappService = inappService;
            _bannerManager = bannerManager;
            _analyticsService = analyticsService;
        }

        protected override async Task InternalExecute()
        {
            if(ShouldExecute())
            {
                try
                {
                    // A failed fetch is only logged to analytics; in that case Init is not called
                    // at all, unlike the disabled case.
                    var response = await _inappService.ListAdsBanners().ConfigureAwait(false);
                    _bannerManager.Init(response);
                    
                }
                catch (Exception e)
                {
                    _analyticsService.LogException(e);
                }
            }
            else
            {
                _bannerManager.Init(null);
            }
        }

        public override string BatchCommandName => "inapp.listAdsBanners";

        public override bool ShouldExecute()
        {
            // The second argument is the fallback, so banners are enabled unless the property
            // explicitly says otherwise.
            return _clientProperties.Get("features.webBanners.enabled", true);
        }
    }
}
