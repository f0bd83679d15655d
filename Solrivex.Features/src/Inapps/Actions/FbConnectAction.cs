/*
 * In-app message handler form of the Facebook connect step. The message, parent action description
 * and analytics go to InAppHandlerAction. InnerExecute runs the connect child operation, logs the
 * registration, tracks an in-app success and sets the flag that ShouldBreak reports.
 */
namespace Solrivex.Features.Inapps.Actions
{
    using System.Threading.Tasks;
    using Solrivex.Common.Analytics;
    using BeSocial.ClientEvents;
    using Solrivex.Common.Flows;
    using Facebook.Common;
    using Facebook.Common.Exceptions;
    using global::Solrivex.Network.Api.Inapp.Dto;
    using Login;

    internal class FbConnectAction : InAppHandlerAction, IBreakFlowAction
    {
        private readonly IFbLogger _fbLogger;
        private readonly IBeSocialClientEvents _beSocialClientEvents;
        /// <summary>
        /// False until InnerExecute completes a connect, and never reset afterwards.
        /// </summary>
        private bool _shouldBreak;

        public FbConnectAction(InAppMessageDTO inapp, FlowActionDescription parentActionDescription, IAnalyticsService analytics, IFbLogger fbLogger, IBeSocialClientEvents beSocialClientEvents) : base(inapp, parentActionDescription, analytics)
        {
            _fbLogger = fbLogger;
            _beSocialClientEvents = beSocialClientEvents;
        }

        protected override async Task InnerExecute(IExecutionEnvironment environment)
        {
            try
            {
                // A cancel by the user lands in the empty catch, so logging, tracking and the
                // break flag are all skipped. Any other exception propagates to the caller.
                await environment.Context.StartChildOperation<FConnectOperation>().ConfigureAwait(false);
                _fbLogger.LogRegistrationCompleted("facebook");
                _beSocialClientEvents.TrackSuccess("inapp");
                _shouldBreak = true;
            }
            catch (FacebookUserCancelledException) {}
        }

        public bool ShouldBreak()
        {
            return _shouldBreak;
        }
    }
}
