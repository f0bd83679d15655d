/*
 * Handles an in-app that opens a browser page and may grant a video-ads reward. InnerExecute reads
 * the in-app result stored in the flow context. Only Ok opens the templated URL, followed by a
 * short GameTimer wait. The ads collection attempt runs for every result, including Cancel, unless
 * the in-app sits at the on_inapp_ad location or no collections are left. A positive balance
 * change then starts the reward video operation.
 */
namespace Solrivex.Features.Inapps.Actions
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Solrivex.Common.Analytics;
    using Solrivex.Common.Flows;
    using Solrivex.Common.Services;
    using global::Solrivex.Network.Api.Inapp.Dto;
    using MetroLog;
    using NotEnoughBalance.UI;
    using UI;
    using VideoAds;

    public class OpenBrowserInAppRewardAction : InAppHandlerAction
    {
        private readonly FlowContext _flowContext;
        private readonly IBrowser _browser;
        private readonly ISupportParams _supportParams;
        private readonly IVideoAdsService _videoAdsService;

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<OpenBrowserInAppRewardAction>();

        public OpenBrowserInAppRewardAction(InAppMessageDTO inapp, FlowActionDescription parentActionDescription, FlowContext flowContext, IAnalyticsService analytics, IBrowser browser, ISupportParams supportParams, IVideoAdsService videoAdsService)
            : base(inapp, parentActionDescription, analytics)
        {
            _flowContext = flowContext;
            _browser = browser;
            _supportParams = supportParams;
            _videoAdsService = videoAdsService;
        }

        protected override async Task InnerExecute(IExecutionEnvironment environment)
        {
            var result = GetInAppResult();
            if (result == InAppResult.Ok)
            {
                await OpenBrowser(InApp.ExtractParameters()).ConfigureAwait(false);
                await Pulse.GameTimer.Wait(20).ConfigureAwait(false);
            }

            await TryToCollectAdsInApp(environment).ConfigureAwait(false);
        }
        
        private InAppResult GetInAppResult()
        {
            // A missing inAppResult entry counts as Cancel. A stored value of another type makes
            // the unboxing cast throw InvalidCastException.
            return _flowContext.Data.ContainsKey("inAppResult")
                ? (InAppResult) _flowContext.Data["inAppResult"]
                : InAppResult.Cancel;
        }

        private async Task OpenBrowser(IDictionary<string, string> pars)
        {
            // Throws KeyNotFoundException when the url parameter is absent. The support parameters
            // are fetched on every open and applied to the URL as template values.
            string uri = pars["url"];
            uri = CustomerSupport.ApplyTemplateParams(uri, await _supportParams.GetParams().ConfigureAwait(false));
            _browser.OpenPage(uri);
        }

        private async Task TryToCollectAdsInApp(IExecutionEnvironment environment)
        {
            // In-apps shown at the on_inapp_ad location return here, so no ads reward is collected
            // for them.
            if (InApp.AppearanceLocation == "on_inapp_ad")
            {
                return;
            }

            // With no collections left, it only logs a warning and grants nothing.
            if (!_videoAdsService.AreCollectionsLeft)
            {
                Log.Warn($"Ads InApp can not be rewarded because collection are not left");
                return;
            }

            // Called with AdsTrigger.Unknown and false. A null reward or a null UpdatedUser skips
            // the reward operation.
            var adsReward = await _videoAdsService.CollectAdsInApp(AdsTrigger.Unknown, false);
            // Only a strictly positive BalanceDelta starts the reward operation; a delta of zero
            // or less is ignored.
            if (adsReward?.UpdatedUser != null && adsReward.UpdatedUser.BalanceDelta > 0)
            {
                await environment.Context.StartOperation<RewardAddVideoOperation>(adsReward).ConfigureAwait(false);
            }
        }
    }
}
