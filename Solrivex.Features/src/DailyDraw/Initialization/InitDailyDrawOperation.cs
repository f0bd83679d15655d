/*
 * Batch startup step for the daily draw. When the feature flag is on, it refreshes the draw data
 * from the server and, if a live draw came back, starts downloading that draw's tile resource.
 * Network, server and parse exceptions are caught and dropped, so the step still finishes without
 * error when the fetch fails.
 */
namespace Solrivex.Features.DailyDraw.Initialization
{
    using System.Threading.Tasks;

    using Solrivex.Common.Network.Exceptions;
    using Solrivex.Common.Operations;
    using Solrivex.Common.Services;
    using Solrivex.Features.DailyDraw.Services;
    using Solrivex.Features.DailyDraw.UI;
    using Solrivex.Network;
    using Solrivex.Network.Api;

    public class InitDailyDrawOperation : BatchOperationBase
    {
        private readonly IDailyDrawService _dailyDrawService;
        private readonly DailyDrawResourceLoader _resourceLoader;

        public override string BatchCommandName
        {
            get => "payment.getUserDailyDraw";
        }

        public InitDailyDrawOperation(IOperationContext context, IDailyDrawService dailyDrawService, DailyDrawResourceLoader resourceLoader)
            : base(context)
        {
            _dailyDrawService = dailyDrawService;
            _resourceLoader = resourceLoader;
        }

        protected override async Task InternalExecute()
        {
            try
            {
                await _dailyDrawService.Refresh().ConfigureAwait(false);

                // Config is null when the flag is off or the fetched draw has no time left, so no
                // download is started for an expired draw.
                if (_dailyDrawService.Config != null)
                {
                    _resourceLoader.StartLoadingResource(_dailyDrawService.Config);
                }
            }
            catch (NoInternetException)
            {
            }
            catch (ServerException)
            {
            }
            catch (ParseException)
            {
            }
        }

        /// <summary>
        /// The batch command runs only when the same feature flag that the service reads is on.
        /// </summary>
        public override bool ShouldExecute()
        {
            return _dailyDrawService.Enabled;
        }
    }
}
