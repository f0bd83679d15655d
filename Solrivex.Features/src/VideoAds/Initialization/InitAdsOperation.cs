/*
 * Batch step that first initializes the video ads service and then the ads in-app service, only
 * when the video ads feature flag is on. The two calls run in order, so a failure in the first
 * skips the second. Any exception is logged and passed to analytics instead of being rethrown, so
 * a failed ads setup doesn't fail the operation.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.Inapps.Services;
using MetroLog;

namespace Solrivex.Features.VideoAds.Initialization
{
    public class InitAdsOperation : BatchOperationBase
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(typeof(InitAdsOperation));
        private readonly IVideoAdsService _videoAdsService;
        private readonly IAdsInAppService _adsInAppService;
        private readonly IAnalyticsService _analyticsService;

        public InitAdsOperation(IOperationContext context, IVideoAdsService videoAdsService,
            IAdsInAppService adsInAppService, IAnalyticsService analyticsService) : base(context)
        {
            _videoAdsService = videoAdsService;
            _adsInAppService = adsInAppService;
            _analyticsService = analyticsService;
        }

        protected override async Task InternalExecute()
        {
            try
            {
                await _videoAdsService.Initialize().ConfigureAwait(false);
                await _adsInAppService.Initialize().ConfigureAwait(false);
            }
            catch (Exception e)
            {
                Log.Error("Error in vide ads initialization: ", e);
                _analyticsService.LogException(e);
            }
        }

        public override string BatchCommandName => "inapp.listAdsAvailable";
        /// <summary>
        /// Reads the client property flag each time it is called, so a change to the property is
        /// seen on the next check.
        /// </summary>
        public override bool ShouldExecute()
        {
            return _videoAdsService.FeatureEnabled;
        }
    }
}
