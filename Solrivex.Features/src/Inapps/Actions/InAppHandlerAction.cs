/*
 * Runs a subclass's InnerExecute and turns any exception it throws into a Fail analytics event
 * plus an error log entry, so Execute completes normally. The in-app given at construction
 * supplies the Id and ResourceLocation used in that report.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Flows;
using Solrivex.Network.Api.Inapp.Dto;
using MetroLog;

namespace Solrivex.Features.Inapps.Actions
{
    /// <summary>
    /// Base for follow-up handlers: failures in InnerExecute are logged and reported as in-app
    /// errors, never rethrown into the flow.
    /// </summary>
    public abstract class InAppHandlerAction : IFlowAction
    {
        /// <summary>
        /// The catch block reads Id and ResourceLocation from this, so it needs to be non-null for
        /// a failure to be reported.
        /// </summary>
        public InAppMessageDTO InApp { get; private set; }

        private readonly FlowActionDescription _parentActionDescription;
        private readonly IAnalyticsService _analytics;

        protected InAppHandlerAction(InAppMessageDTO inapp, FlowActionDescription parentActionDescription, IAnalyticsService analytics)
        {
            InApp = inapp;
            _parentActionDescription = parentActionDescription;
            _analytics = analytics;
        }

        protected abstract Task InnerExecute(IExecutionEnvironment environment);

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<InAppHandlerAction>();

        public async Task Execute(IExecutionEnvironment environment)
        {
            try
            {
                // ConfigureAwait(false) lets the catch block below run off the caller's captured
                // context.
                await InnerExecute(environment).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                // Only e.Message goes into the analytics event; the full exception goes to the log
                // on the next line.
                _analytics.TrackEvent(new InappActionEvent(InAppActionValue.Fail, InApp.Id, InApp.ResourceLocation).WithErrorMessage(e.Message));
                Log.Error("Exception during processing InApp", e);
            }
        }
    }
}
