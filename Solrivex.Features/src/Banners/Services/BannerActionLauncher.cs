/*
 * Maps a banner action string to a navigation call on the flow coordinator, the browser or the
 * tutorial manager, and records an analytics click or error event for it. Fixed action names are
 * handled by the switch. Any other name is looked up in the banner action configurations of the
 * features from the feature factory, and if none matches, a click with action "none" is tracked.
 * When a flow returns a FlowContext, tracking is put in a continuation that reads a sub-feature id
 * from the context data, so that event is only sent after the flow has completed. A null banner id
 * is reported as 0.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Analytics;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Features.Banners.ClientEvents;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.Tutorial;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.Features.Banners.Services
{
    public class BannerActionLauncher : IBannerActionLauncher
    {
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly IAnalyticsService _analyticsService;
        private readonly IBrowser _browser;
        private readonly ITutorialManager _tutorialManager;
        private readonly IFeatureFactory _featureFactory;

        public BannerActionLauncher(IFlowCoordinator flowCoordinator,
            IAnalyticsService analyticsService, 
            IBrowser browser, 
            ITutorialManager tutorialManager, 
            IFeatureFactory featureFactory)
        {
            _flowCoordinator = flowCoordinator;
            _analyticsService = analyticsService;
            _browser = browser;
            _tutorialManager = tutorialManager;
            _featureFactory = featureFactory;
        }

        /// <summary>
        /// The "open_browser" case indexes actionParams["url"] directly, so that action requires a
        /// "url" entry or the indexer throws KeyNotFoundException before anything is tracked.
        /// banner and subBanner are dereferenced in every branch except "open_piggy", "open_inbox",
        /// "open_profile", "open_invite_friends" and "fb_connect".
        /// </summary>
        public void ExecAction(AdsBannerDTO banner, SceneResourceDTO subBanner, string action, IDictionary<string, string> actionParams)
        {
            switch (action)
            {
                case "open_challenge":
                    // ContinueWith runs whether ShowChallenge completed, faulted or was canceled.
                    // TrackEventWithSubfeature filters those outcomes and uses the "challenge_id"
                    // value the flow put in its context as the event detail.
                    _flowCoordinator.ShowChallenge().ContinueWith(t => TrackEventWithSubfeature(t, action, banner, subBanner, "challenge_id"));
                    break;
                case "open_contest":
                    // Unlike the flow-returning cases, the click is tracked right after
                    // ShowContests is called rather than after it finishes, and it carries no
                    // detail value.
                    _flowCoordinator.ShowContests();
                    _analyticsService.TrackEvent(new MarketingAreaBannerActionClickEvent(action, banner.Id ?? 0, null, subBanner.ResourceLocation));
                    break;
                case "open_continuous_purchase":
                    _flowCoordinator.OpenContiniousPurchase().ContinueWith(t => TrackEventWithSubfeature(t, action, banner, subBanner, "cardId"));
                    break;
                case "open_browser":
                    _browser.OpenPage(actionParams["url"]);
                    _analyticsService.TrackEvent(new MarketingAreaBannerActionClickEvent(action, banner.Id ?? 0, actionParams["url"], subBanner.ResourceLocation));
                    break;
                case "open_send_receives_coins":
                    _tutorialManager.SkipTutorialByName(TutorialName.InboxTutorial);
                    _flowCoordinator.ShowGifts();
                    _analyticsService.TrackEvent(new MarketingAreaBannerActionClickEvent(action, banner.Id ?? 0, null, subBanner.ResourceLocation));
                    break;
                case "open_machine":
                    // Without a "machineId" parameter no machine is started, and an error event
                    // naming the missing key is tracked instead of a click.
                    if (actionParams.ContainsKey("machineId"))
                    {
                        _flowCoordinator.StartMachine(actionParams["machineId"]).ContinueWith(t => TrackEventWithSubfeature(t, action, banner, subBanner, "machineId"));
                    }
                    else
                    {
                        _analyticsService.TrackEvent(new MarketingAreaBannerErrorEvent(banner.Id ?? 0, subBanner.ResourceLocation, "machineId not defined"));
                    }
                    break;
                case "open_payment":
                    // The banner id itself (0 when null) is passed to OpenPayments. The tracked
                    // detail is the "paymentPageId" found in the resulting flow context.
                    _flowCoordinator.OpenPayments(banner.Id ?? 0).ContinueWith(t => TrackEventWithSubfeature(t, action, banner, subBanner, "paymentPageId"));
                    break;
                case "open_piggy":
                    // Each of these flow-start cases builds a flow with one action of the same
                    // name. Of them, only "open_high_roller_room" tracks a click event.
                    _flowCoordinator.StartFlow(new FlowDescription("show_piggy_bank", new[] { new FlowActionDescription("show_piggy_bank") }));
                    break;
                case "open_high_roller_room":
                    _flowCoordinator.StartFlow(new FlowDescription("open_high_roller_room_action", new[] { new FlowActionDescription("open_high_roller_room_action") }));
                    _analyticsService.TrackEvent(new MarketingAreaBannerActionClickEvent(action, banner.Id ?? 0, null, subBanner.ResourceLocation));
                    break;
                case "open_inbox":
                    _flowCoordinator.StartFlow(new FlowDescription("InboxPopup", new[] { new FlowActionDescription("InboxPopup") }));
                    break;
                case "open_profile":
                    _flowCoordinator.StartFlow(new FlowDescription("open_profile", new[] { new FlowActionDescription("open_profile") }));
                    break;
                case "open_invite_friends":
                    _flowCoordinator.StartFlow(new FlowDescription("open_invite_friends", new[] { new FlowActionDescription("open_invite_friends") }));
                    break;
                case "fb_connect":
                    _flowCoordinator.StartFlow(new FlowDescription("banners.fb_connect", new[] { new FlowActionDescription("banners.fb_connect") }));
                    break;
                default:
                    // Features with null configurations are skipped, and the first feature with an
                    // entry whose BannerType equals the action wins.
                    var feature = _featureFactory.GetFeatures().FirstOrDefault(f => f.BannerActionConfigurations != null && f.BannerActionConfigurations.Any(e => e.BannerType == action));
                    if (feature != null)
                    {
                        var actions = feature.BannerActionConfigurations.FirstOrDefault(e => e.BannerType == action);
                        // The string action parameters are copied into an object-valued dictionary
                        // for the flow action. The flow name is "banner" prepended to the
                        // configured description, so "show_shop" becomes "bannershow_shop". The
                        // click is tracked in the continuation however the flow ended.
                        _flowCoordinator.ExecuteFlow(new FlowDescription("banner" + actions.OpenActionFlowDescription, new[] { new FlowActionDescription(actions.OpenActionFlowDescription, null, null, actionParams.ToDictionary(p => p.Key, p => (object)p.Value)) }))
                            .ContinueWith(t => _analyticsService.TrackEvent(new MarketingAreaBannerActionClickEvent(action, banner.Id ?? 0, null, subBanner.ResourceLocation)));
                    }
                    else
                    {
                        // Unrecognised actions still produce a click event, recorded with action
                        // "none".
                        _analyticsService.TrackEvent(new MarketingAreaBannerActionClickEvent("none", banner.Id ?? 0, null, subBanner.ResourceLocation));
                    }
                    break;
            }
        }

        /// <summary>
        /// Reads subfeatureParam from the finished flow's context data. If present, it tracks a
        /// click with the value's ToString() as detail: for example, Data {"machineId": 42} gives
        /// detail "42". If absent, it tracks an error event "Action execution error: can't find
        /// machineId". Nothing is tracked if the task did not succeed or the context or its Data is
        /// null.
        /// </summary>
        private void TrackEventWithSubfeature(System.Threading.Tasks.Task<FlowContext> task, string action, AdsBannerDTO banner, SceneResourceDTO subBanner, string subfeatureParam)
        {
            // This check has to come before task.Result, because reading Result on a faulted or
            // canceled task throws.
            if (!task.IsCompleted || task.IsCanceled || task.IsFaulted)
            {
                return;
            }

            var resultFlowContext = task.Result;

            if (resultFlowContext == null || resultFlowContext.Data == null)
            {
                return;
            }

            if (resultFlowContext.Data.ContainsKey(subfeatureParam))
            {
                _analyticsService.TrackEvent(new MarketingAreaBannerActionClickEvent(action, banner.Id ?? 0,
                        resultFlowContext.Data.ContainsKey(subfeatureParam) ? resultFlowContext.Data[subfeatureParam].ToString() : null, subBanner.ResourceLocation));
            }
            else
                _analyticsService.TrackEvent(new MarketingAreaBannerErrorEvent(banner.Id ?? 0, subBanner.ResourceLocation, "Action execution error: can't find " + subfeatureParam));
        }
    }
}
