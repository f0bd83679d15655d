/*
 * Initializes the video ads service as an async operation. Any exception from initialization is
 * caught, logged and sent to analytics, so the operation ends normally instead of failing.
 */
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Operations;
using MetroLog;

namespace Solrivex.Features.VideoAds.Initialization
{
    public class InitVideoAdsOperation : AsyncOperationBase
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<InitVideoAdsOperation>();

        private readonly IVideoAdsService _videoAdsService;
        private readonly IAnalyticsService _analyticsService;

        public InitVideoAdsOperation(IOperationContext context,
            IVideoAdsService videoAdsService,
            IAnalyticsService analyticsService)
            : base(context)
        {
            _videoAdsService = videoAdsService;
            _analyticsService = analyticsService;
        }

        protected override async Task InternalExecute()
        {
            try
            {
                // ConfigureAwait(false) means the catch block may run off the calling context;
                // only logging and analytics happen after the await.
                await _videoAdsService.Initialize().ConfigureAwait(false);
            }
            catch (System.Exception ex)
            {
                Log.Error("Error in vide ads initialization: ", ex);
                _analyticsService.LogException(ex);
            }
        }
    }
}
