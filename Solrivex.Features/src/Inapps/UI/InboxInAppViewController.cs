/*
 * Controls one in-app message entry in the inbox popup. OnStart wires the view's OK, close and
 * info buttons to async handlers, and each of these can reach ProcessInAppClicked. That method
 * either runs the message's handler as a parallel flow on top of the inbox or completes the parent
 * popup's operation with a flow action. It returns false only when the action switched a tab or
 * opened the chat. Entries removed through RemoveItemInternal are collected in _viewedInapps. On
 * Stop, those with a once or onceADay appearance type are reported to the in-app service and
 * dropped from the in-app manager.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using Solrivex.Common.Analytics;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.Features.Inapps.ClientEvents;
using Solrivex.Features.Inapps.Services;
using Solrivex.Features.Inbox.UI.Controllers;
using Solrivex.Features.VideoAds;
using Solrivex.Network.Api.Inapp.Dto;
using MetroLog;
using System.Collections.Generic;
using Solrivex.Features.NotEnoughBalance.UI;
using Pulse.Scene;

namespace Solrivex.Features.Inapps.UI
{
    public class InboxInAppViewController : BaseInBoxItemViewController<IInboxInAppView>
    {
        private readonly InboxPopupController _parentController;
        private readonly IInboxClientEvents _inboxClientEvents;
        private readonly IInAppService _inappService;
        private readonly IInAppManager _inappManager;

        private readonly ILifetimeScope _lifetimeScope;
        private readonly IInAppConfiguration _inAppConfiguration;
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly IAnalyticsService _analyticsService;
        private readonly IViewFactory _viewFactory;
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(InboxInAppViewController));

        /// <summary>
        /// Messages whose entries this controller removed from the inbox. RemoveItemInternal fills
        /// it without duplicates, and MarkViewedOnceInapps reads it when the controller stops.
        /// </summary>
        public List<InAppMessageDTO> _viewedInapps = new List<InAppMessageDTO>();
        private readonly IAdsInAppService _adsInAppService;
        private readonly IVideoAdsService _videoAdsService;

        public InboxInAppViewController(
            InboxPopupController parentController,
            IInboxInAppView inboxInAppView,
            IInboxClientEvents inboxClientEvents,
            IInAppService inappService,
            IInAppManager inappManager,
            ILifetimeScope lifetimeScope,
            IInAppConfiguration inAppConfiguration,
            IFlowCoordinator flowCoordinator,
            IAnalyticsService analyticsService,
            IViewFactory viewFactory,
            IAdsInAppService adsInAppService,
            IVideoAdsService videoAdsService) : base(inboxInAppView)
        {
            _parentController = parentController;
            _inboxClientEvents = inboxClientEvents;
            _inappService = inappService;
            _inappManager = inappManager;

            _lifetimeScope = lifetimeScope;
            _inAppConfiguration = inAppConfiguration;
            _flowCoordinator = flowCoordinator;
            _analyticsService = analyticsService;
            _viewFactory = viewFactory;
            _adsInAppService = adsInAppService;
            _videoAdsService = videoAdsService;
        }

        protected override void OnStart()
        {
            // All three subscriptions use the Func<Task> overload with its defaults, leaving once
            // false and minSpan 0.
            SetupEventHandler(
                arg => View.OkButtonClicked += arg,
                arg => View.OkButtonClicked -= arg,
                OnInappClicked);
            SetupEventHandler(
                arg => View.CloseBtnClicked += arg,
                arg => View.CloseBtnClicked -= arg,
                OnInappClosed);
            SetupEventHandler(
                arg => View.InfoButtonClicked += arg,
                arg => View.InfoButtonClicked -= arg,
                OnInappInfo);
        }

        protected override async Task OnStopAsync()
        {
            // Viewed messages are reported only here, when the controller stops, not at the moment
            // each entry is removed.
            await MarkViewedOnceInapps().ConfigureAwait(false);
        }

        private async Task MarkViewedOnceInapps()
        {
            foreach (var inapp in _viewedInapps)
            {
                // Only once and onceADay messages are reported here; until_click messages are
                // marked in ProcessInAppClicked instead, and any other type is skipped.
                if (inapp.AppearanceType == "once" || inapp.AppearanceType == "onceADay")
                {
                    var visibleInbox = _parentController.View.ItemViews
                        .OfType<IInboxInAppView>()
                        .Where(item => item.InApp == inapp);
                    // An open_gift message whose entry still appears among the parent view's items
                    // is left unmarked and stays known to the manager.
                    if (inapp.Action == "open_gift" && visibleInbox.Any()) // gift inapp may have been moved to different tab which will reset viewed flag
                        continue;

                    // Each message is updated inside its own try, so a failing server call is
                    // logged and reported while the loop goes on with the rest. ForgetInapp runs
                    // only after the update has succeeded.
                    try
                    {
                        await _inappService.UpdateUserLastSeenInApp(inapp.Id.GetValueOrDefault()).ConfigureAwait(false);
                        _inappManager.ForgetInapp(inapp);
                    }
                    catch (Exception e)
                    {
                        Log.Error("Exception marking once/onceADay inapp", e);
                        _analyticsService.LogException(e);
                    }
                }
            }
        }

        private async Task OnInappClicked()
        {
            // Shown is raised before the click is processed. Closed follows only when
            // ProcessInAppClicked returns true, which is every case except opening the gift feed
            // or send-gifts tab or the chat.
            OnShown();
            _inboxClientEvents.TrackInappClicked(View.InApp);
            var reopenChat = await ProcessInAppClicked(View, View.InApp).ConfigureAwait(false);
            if (reopenChat)
            {
                OnClosed();
            }
        }

        private async Task OnInappInfo()
        {
            if (View.InApp.Action == "inapp_ad") // if inappt content is ads, start normal flow, so in ProcessInAppClicked, video will start too.
            {
                // An ad message skips tracking, the details popup and both Shown and Closed, and
                // the result of ProcessInAppClicked is ignored.
                await ProcessInAppClicked(View, View.InApp).ConfigureAwait(false);
                return;
            }

            OnShown();
            _inboxClientEvents.TrackInappInfo(View.InApp);
            var inappView = _inappManager.GetView(View.InApp);
            // If the manager has no view yet, it retries once after two seconds and uses the
            // second result whatever it is.
            if (inappView == null)
            {
                Log.Info("Inapp resource not loaded, waiting additional 2 sec. InappId {0}", View.InApp.Id);
                await Task.Delay(2000).ConfigureAwait(false);
                inappView = _inappManager.GetView(View.InApp);
            }

            IOperation<InAppResult> operation;
            // A message view is shown as is; anything else is wrapped in the "don't show again"
            // container.
            if (inappView is InAppView)
            {
                operation = await _parentController.Operation.Context.StartChildOperation<ShowInAppOperation<InAppView>>(inappView, View.InApp).ConfigureAwait(false);
            }
            else
            {
                var container = _viewFactory.CreateView<DontShowInappAgainView>();
                container.SetInappView(inappView);
                operation = await _parentController.Operation.Context.StartChildOperation<ShowInAppOperation<DontShowInappAgainView>>(container, View.InApp).ConfigureAwait(false);
            }

            // An open_gift message is always processed after its details popup; other messages
            // only when the popup operation finished with InAppResult.Ok. Closed is raised in
            // either case.
            if (View.InApp.Action == "open_gift" || (operation != null && operation.IsCompleted && operation.ResultTask.Result == InAppResult.Ok))
            {
                await ProcessInAppClicked(View, View.InApp).ConfigureAwait(false);
            }
            OnClosed();
        }

        private async Task OnInappClosed()
        {
            // Closed is raised before any server work, so it is raised even when the closed-list
            // update below fails.
            OnClosed();
            _inboxClientEvents.TrackInappClosed(View.InApp);
            if (View.InApp.Action == "open_gift") // remower after viewed
            {
                await ProcessInAppClicked(View, View.InApp).ConfigureAwait(false);
            }

            // Adds this message's id to the stored closed list. Example: with a stored list of 5
            // and 9, closing id 9 finds it already present and removes the entry without saving;
            // closing id 7 saves 5, 9, 7 and then removes the entry. If fetching or saving throws,
            // the error is logged and the entry is still removed below.
            try
            {
                var closed = await _inappService.GetClosedInapps(true).ConfigureAwait(false);
                if (closed.Any(id => id == View.InApp.Id.GetValueOrDefault()))
                {
                    await RemoveItemInternal(View);
                    return;
                }
                closed.Add(View.InApp.Id.GetValueOrDefault());
                await _inappService.SaveClosedInapps(closed).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                Log.Error("Exception during updating seen inapp list", e);
                _analyticsService.LogException(e);
            }

            await RemoveItemInternal(View);
        }

        private async Task RemoveItemInternal(IInboxInAppView view)
        {
            // The parent removes the view first, and the message is then recorded for
            // MarkViewedOnceInapps. The Contains check keeps a message that is removed twice, as
            // an open_gift close can do, from being listed twice.
            await _parentController.RemoveItem(view, this, true);
            var inAppMessage = view.InApp;
            if (!_viewedInapps.Contains(inAppMessage))
            {
                _viewedInapps.Add(inAppMessage);
            }
        }

        private async Task<bool> ProcessInAppClicked(IInboxInAppView view, InAppMessageDTO inapp)
        {
            // until_click messages count as seen at their first click, before the action runs, and
            // are forgotten by the manager. If the update throws, nothing after it in this method
            // runs.
            if (inapp.AppearanceType == "until_click")
            {
                await _inappService.UpdateUserAlreadySeenInApp(inapp.Id.GetValueOrDefault()).ConfigureAwait(false);
                _inappManager.ForgetInapp(inapp);
            }
            var handlerType = _inAppConfiguration.GetHandlerType(inapp);
            // A message whose handler is configured to open on top of the inbox runs as a separate
            // flow. The parent operation keeps running unless the flow reports a machine id.
            if (handlerType != null && _inAppConfiguration.OpenOnTopOfInbox(inapp))
            {
                Func<FlowContext, FlowActionDescription, IFlowAction> actionBuilder = (flowContext, actionDescription) =>
                {
                    // The result is written into the flow context before the handler is resolved,
                    // so the context the handler receives already carries InAppResult.Ok.
                    flowContext.Data["inAppResult"] = InAppResult.Ok;
                    // Autofac's TypedParameter matches constructor parameters by type. The handler
                    // therefore receives the message, its action description, the flow context and
                    // the inbox view, offered both as a Node and as an IInAppViewBase.
                    return (IFlowAction)_lifetimeScope.Resolve(handlerType,
                        new TypedParameter(typeof(InAppMessageDTO), inapp),
                        new TypedParameter(typeof(FlowActionDescription), actionDescription),
                        new TypedParameter(typeof(FlowContext), flowContext),
                        new TypedParameter(typeof(Node), view),
                        new TypedParameter(typeof(IInAppViewBase), view));
                };
                var res = await _flowCoordinator.ExecuteFlow(new FlowDescription("InappParallelAction", new FlowActionDescription(actionBuilder))).ConfigureAwait(false);
                // After the flow ends, a machineId entry in its data completes the parent
                // operation. Otherwise, ad messages go on to the reward step and gift messages are
                // removed from the inbox.
                if (res.Data.ContainsKey("machineId"))
                {
                    _parentController.Operation.Complete(null); // need to go inside of the machine
                }
                else if (inapp.Action == "inapp_ad")
                {
                    await ShowAdsInAppReward(inapp, view);
                }
                else if (inapp.Action == "open_gift")
                {
                    await RemoveItemInternal(view);
                }
            }
            else if (inapp.Action != "no_action")
            {
                // This branch is reached when there is no handler or the handler does not open on
                // top of the inbox, and no_action skips it and returns true. The tab and chat
                // actions keep the popup open and return false.
                if (inapp.Action == "open_gift_feed" || inapp.Action == "open_send_gifts")
                {
                    await _parentController.Operation.Controller.OpenTabByType(inapp.Action);
                    return false;
                }

                if (inapp.Action == "open_chat")
                {
                    _parentController.Operation.Controller.MaximizeIntercom();
                    return false;
                }
                // Without a handler, the parent operation completes with no follow-up action. With
                // a handler, it completes with an action that resolves the handler later, passing
                // null for the InAppView parameter.
                if (handlerType == null)
                {
                    _parentController.Operation.Complete(null);
                }
                else
                {
                    Func<FlowContext, FlowActionDescription, IFlowAction> actionBuilder = (flowContext, actionDescription) => (IFlowAction)_lifetimeScope.Resolve(handlerType,
                        new TypedParameter(typeof(InAppMessageDTO), inapp),
                        new TypedParameter(typeof(FlowActionDescription), actionDescription),
                        new TypedParameter(typeof(FlowContext), flowContext),
                        new TypedParameter(typeof(InAppView), null));
                    _parentController.Operation.Complete(new FlowActionDescription(actionBuilder));
                }
            }
            return true;
        }

        private async Task ShowAdsInAppReward(InAppMessageDTO inAppMessage, IInboxInAppView inboxInAppView)
        {
            // A once or onceADay ad message shown anywhere other than the on_inapp_ad location is
            // marked seen. InitInAppsOperation is then started and the entry is removed, without
            // playing an ad.
            if (inAppMessage.AppearanceLocation != "on_inapp_ad" && inAppMessage.Action == "inapp_ad" &&
                (inAppMessage.AppearanceType == "once" || inAppMessage.AppearanceType == "onceADay"))
            {
                await _inappService.UpdateUserLastSeenInApp(inAppMessage.Id.GetValueOrDefault()).ConfigureAwait(false);
                await _parentController.Operation.Context.StartOperation<InitInAppsOperation>().ConfigureAwait(false);
                await RemoveItemInternal(inboxInAppView).ConfigureAwait(false);
                return;
            }

            var adsInApps = _adsInAppService.FindAvailableAdsInApps();
            // An ad is collected only when the inbox trigger has a reward and at least one ad
            // in-app is available. Otherwise the inbox items are refreshed and the entry stays.
            if (_adsInAppService.HasAdsInAppReward(AdsTrigger.Inbox) && adsInApps.Count > 0)
            {
                var adsReward = await _videoAdsService.CollectAdsInApp(AdsTrigger.Inbox);
                if (inAppMessage.AppearanceType == "once" || inAppMessage.AppearanceType == "onceADay")
                {
                    await _inappService.UpdateUserLastSeenInApp(inAppMessage.Id.GetValueOrDefault()).ConfigureAwait(false);
                    await _parentController.Operation.Context.StartOperation<InitInAppsOperation>().ConfigureAwait(false);
                }

                await RemoveItemInternal(inboxInAppView).ConfigureAwait(false);
                // The reward operation starts only for a positive balance change; a null reward, a
                // null user or a null delta (read as 0) skips it. Example: a delta of 50 starts
                // RewardAddVideoOperation, while a delta of 0 does not.
                if (adsReward?.UpdatedUser != null && adsReward.UpdatedUser.BalanceDelta.GetValueOrDefault() > 0)
                {
                    await _parentController.Operation.Context.StartChildOperation<RewardAddVideoOperation>(adsReward).ConfigureAwait(false);
                }
                return;
            }

            await _parentController.RefreshInboxItems();
        }
    }
}
