/*
 * Flow action for a Facebook connect banner. It runs the connect operation as a child of the
 * current context, logs the registration, tracks an in-app success and then makes ShouldBreak
 * report true. A user cancel is swallowed, which leaves the flag false.
 */
namespace Solrivex.Features.Inapps.Actions
{
    using System;
    using System.Threading.Tasks;
    using BeSocial.ClientEvents;
    using Solrivex.Common.Flows;
    using Facebook.Common;
    using Facebook.Common.Exceptions;
    using Login;

    [FlowAction("banners.fb_connect")]
    public class FBConnectBannerAction : IFlowAction, IBreakFlowAction
    {
        private readonly IFbLogger _fbLogger;
        private readonly IBeSocialClientEvents _beSocialClientEvents;
        /// <summary>
        /// Set only after a completed connect and never reset, so every later ShouldBreak call on
        /// this instance returns true.
        /// </summary>
        private bool _shouldBreak;

        public FBConnectBannerAction(IFbLogger fbLogger, IBeSocialClientEvents beSocialClientEvents)
        {
            _fbLogger = fbLogger;
            _beSocialClientEvents = beSocialClientEvents;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            // Only the user-cancel exception is caught. Any other failure from the child operation
            // propagates, and the logging and tracking are skipped.
            try
            {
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
