/*
 * Shows one in-app message as a popup and turns the user's answer into analytics, flow context
 * data and follow-up actions. Execute first looks up the view, retrying once after two seconds. It
 * then starts a show operation, either wrapped in the "don't show again" container or not, marks
 * the message shown and branches on the result. The result is stored under "inAppResult", and a
 * configured handler is exposed through GetNextAction or GetLastAction. A flag set on Ok for
 * "on_not_enough_coins" drives ShouldBreak and ShouldClearActions.
 */
using System.Threading.Tasks;
using Autofac;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.Features.Common;
using Solrivex.Features.Inapps.ClientEvents;
using Solrivex.Features.Inapps.Services;
using Solrivex.Features.Inapps.UI;
using Solrivex.Network.Api.Inapp.Dto;
using MetroLog;
using Pulse.Scene;
using System.Diagnostics;

namespace Solrivex.Features.Inapps.Actions
{
    [FlowAction("inapp_popup")]
    public class InAppAction : IFlowAction, IProducingAction, INextActionProvider, ILastActionProvider, IBreakableAction, IBreakFlowAction,IClearFlowActions
    {
        public const string IN_APP_PARAM_NAME = "InApp";
        private readonly InAppMessageDTO _inapp;
        private readonly FlowActionDescription _actionDescription;
        private readonly FlowContext _flowContext;
        private readonly IInAppManager _inAppManager;
        private readonly IViewFactory _viewFactory;
        private readonly IAnalyticsService _analytics;
        private readonly ICampaignService _campaignService;
        private readonly IClientProperties _clientProperties;
        private readonly IInboxClientEvents _inboxClientEvents;
        private readonly IInAppConfiguration _inAppConfiguration;
        private readonly ILifetimeScope _lifetimeScope;
        private readonly ITopButtonsProvider _topButtonsProvider;
        private IInAppView _inappView;

        public InAppAction(FlowActionDescription flowActionDescription, FlowContext flowContext,
            IInAppManager inAppManager, IViewFactory viewFactory, IAnalyticsService analytics, ICampaignService campaignService,
            IClientProperties clientProperties, IInboxClientEvents inboxClientEvents, IInAppConfiguration inAppConfiguration, ILifetimeScope lifetimeScope, ITopButtonsProvider topButtonsProvider)
            : this(null, flowActionDescription, flowContext, inAppManager, viewFactory, analytics, campaignService, clientProperties, inboxClientEvents, inAppConfiguration, lifetimeScope, topButtonsProvider)
        {
            // This runs after the chained constructor has passed null for the message, so the cast
            // value from Params["InApp"] replaces it.
            _inapp = (InAppMessageDTO) flowActionDescription.Params[IN_APP_PARAM_NAME];
        }

        public InAppAction(InAppMessageDTO inapp, FlowActionDescription actionDescription, FlowContext flowContext,
            IInAppManager inAppManager, IViewFactory viewFactory, IAnalyticsService analytics, ICampaignService campaignService,
            IClientProperties clientProperties, IInboxClientEvents inboxClientEvents, IInAppConfiguration inAppConfiguration, ILifetimeScope lifetimeScope, ITopButtonsProvider topButtonsProvider)
        {
            _inapp = inapp;
            _actionDescription = actionDescription;
            _flowContext = flowContext;
            _inAppManager = inAppManager;
            _viewFactory = viewFactory;
            _analytics = analytics;
            _campaignService = campaignService;
            _clientProperties = clientProperties;
            _inboxClientEvents = inboxClientEvents;
            _inAppConfiguration = inAppConfiguration;
            _lifetimeScope = lifetimeScope;
            _topButtonsProvider = topButtonsProvider;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            Log.Info("Starting inapp action for inappId {0}", _inapp.Id);
            // The stopwatch covers the view lookup, any two-second retry and the awaited operation
            // start, so one retry adds about 2000 ms to the reported time.
            var sw = Stopwatch.StartNew();
            _inappView = _inAppManager.GetView(_inapp);
            if (_inappView == null)
            {
                Log.Info("Inapp resource not loaded, waiting additional 2 sec. InappId {0}", _inapp.Id);
                await Task.Delay(2000).ConfigureAwait(false);
                _inappView = _inAppManager.GetView(_inapp);
            }
            // This early return records no "inAppResult" and creates no handler, so GetNextAction
            // and GetLastAction return null and ShouldBreak is false.
            if (_inappView == null)
            {
                Log.Info("Don't show inapp for inappId {0} because of unloaded resources", _inapp.Id);
                _analytics.TrackEvent(new InappActionEvent(InAppActionValue.Fail, _inapp.Id, _inapp.ResourceLocation)
                    .WithErrorMessage("Resource not loaded"));
                return;
            }

            _analytics.TrackEvent(new InappActionEvent(InAppActionValue.Displayed, _inapp.Id, _inapp.ResourceLocation));
            // Precedence: a view that is not an InAppView always gets the skip wrapper; an
            // InAppView gets it only on login, with inbox enabled and "show_skip_button" not false.
            var showSkipButton = !(_inappView is InAppView) || _inapp.AppearanceLocation == "on_login" && _clientProperties.Get("features.inbox.enabled", true) && _inapp.TryGetParam("show_skip_button", true);
            IOperation<InAppResult> operation;
            // The Displayed event for "don't show it" is tracked only when the wrapper is actually
            // used.
            if (showSkipButton)
            {
                _inboxClientEvents.TrackDontShowIt(DontShowValue.Displayed, _inapp);
                // The container hosts the in-app view and is what the operation displays.
                var container = _viewFactory.CreateView<DontShowInappAgainView>();
                container.SetInappView(_inappView);
                operation = await environment.Context.StartOperation<ShowInAppOperation<DontShowInappAgainView>>(container, _inapp).ConfigureAwait(false);
            }
            else
            {
                operation = await environment.Context.StartOperation<ShowInAppOperation<InAppView>>(_inappView, _inapp).ConfigureAwait(false);
            }
            // The message is marked shown only after the operation starts, never on the
            // unloaded-resource path.
            _inAppManager.MarkShown(_inapp);
            sw.Stop();
            _analytics.TrackEvent(new InappDisplayingTimeEvent(sw.ElapsedMilliseconds, _inapp.Id, _inapp.ResourceLocation));
            // An operation that has not completed counts as Cancel, so the Closed event is tracked
            // and no handler starts unless the action is "open_gift" or "inapp_ad".
            var result = GetSafeResult(operation);
            if (result == InAppResult.Cancel)
            {
                _analytics.TrackEvent(new InappActionEvent(InAppActionValue.Closed, _inapp.Id, _inapp.ResourceLocation));
            }
            else if (result == InAppResult.Ok)
            {
                _analytics.TrackEvent(new InappActionEvent(InAppActionValue.Clicked, _inapp.Id, _inapp.ResourceLocation));
                // Only for "on_not_enough_coins" does Ok store buttonPressed and set the break
                // flag. Clicks on other locations leave the flow uninterrupted.
                if (_inapp.AppearanceLocation == "on_not_enough_coins")
                {
                    SaveResultToFlowContext(buttonPressed: true);
                    _inAppShouldBeBroaken = true;
                }
            }
            else if (result == InAppResult.DontShow)
            {
                // The manager's DontShowClicked flag is set and the inbox button is shown when top
                // buttons exist. The campaign update is awaited before the result is written.
                _inboxClientEvents.TrackDontShowIt(DontShowValue.Clicked, _inapp);
                _inAppManager.DontShowClicked = true;
                _analytics.TrackEvent(new InappActionEvent(InAppActionValue.DontShow, _inapp.Id, _inapp.ResourceLocation));
                _topButtonsProvider.TopButtons?.DisplayInbox();
                await _campaignService.UpdateCampaign(false, true).ConfigureAwait(false);
            }
            // This writes for every outcome that reaches here, overwriting any value an earlier
            // in-app left in the shared flow context.
            SetInAppResult(result);
            // A handler is created for Ok, and for "open_gift" or "inapp_ad" whatever the result.
            // For example, Cancel on an open_gift message still creates its handler.
            if (CanStartAction(_inapp, result))
            {
                CreateHandlerAction(_inapp);
            }
        }

        private void SetInAppResult(InAppResult inAppResult)
        {
            _flowContext.Data["inAppResult"] = inAppResult;
        }

        private void SaveResultToFlowContext(bool buttonPressed)
        {
            _flowContext.Data["buttonPressed"] = buttonPressed;
        }

        private InAppResult GetSafeResult(IOperation<InAppResult> operation)
        {
            return operation.IsCompleted ? operation.ResultTask.Result : InAppResult.Cancel;
        }

        private bool CanStartAction(InAppMessageDTO inapp, InAppResult result)
        {
            // The action-name checks ignore the result, so Cancel and DontShow pass for those two
            // actions.
            return result == InAppResult.Ok || inapp.Action == "open_gift" || inapp.Action == "inapp_ad";
        }

        private void CreateHandlerAction(InAppMessageDTO inapp)
        {
            // A null handler type means no follow-up action, leaving both slots null.
            var handlerType = _inAppConfiguration.GetHandlerType(inapp);
            if (handlerType != null)
            {
                // The same view is offered under both InAppView and IInAppViewBase, so a handler
                // constructor may ask for either type.
                var actionParams = new[]
                {
                    new TypedParameter(typeof(InAppMessageDTO), inapp),
                    new TypedParameter(typeof(FlowActionDescription), _actionDescription),
                    new TypedParameter(typeof(FlowContext), _flowContext),
                    new TypedParameter(typeof(InAppView), _inappView),
                    new TypedParameter(typeof(IInAppViewBase), _inappView),
                };
                var action = (IFlowAction)_lifetimeScope.Resolve(handlerType, actionParams);
                // An OpenMachineAction goes to the last-action slot and anything else to the
                // next-action slot. One Execute fills at most one of them.
                if (action is OpenMachineAction)
                {
                    _lastAction = action;
                }
                else
                {
                    _childAction = action;
                }
            }
        }

        public IFlowAction GetNextAction()
        {
            return _childAction;
        }
        
        public IFlowAction GetLastAction()
        {
            return _lastAction;
        }

        private IFlowAction _childAction = null;
        private IFlowAction _lastAction = null;

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<InAppAction>();

        public bool CanBreak => true;
        /// <summary>
        /// This breaks only when the flag is set and no handler was created. ShouldClearActions
        /// returns the flag alone, so it can be true while ShouldBreak is false.
        /// </summary>
        public bool ShouldBreak()
        {
            return _inAppShouldBeBroaken && _lastAction == null && _childAction == null;
        }
        private bool _inAppShouldBeBroaken = false;
        public bool ShouldClearActions()
        {
            return _inAppShouldBeBroaken;
        }
    }
}
