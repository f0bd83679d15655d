/*
 * Reauthorizes the session with the stored authorization key. On any failure it marks the flow to
 * break and demands a restart.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Services;
using MetroLog;

namespace Solrivex.Lobby.Flow.Actions
{
    [FlowAction("Reauthorize")]
    public class ReauthorizeAction : IFlowAction, IBreakFlowAction
    {
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly IAuthorizationService _authorizationService;
        /// <summary>
        /// Set only on failure and never cleared, so ShouldBreak stays true for this instance once
        /// a reauthorization has failed.
        /// </summary>
        private bool _shouldBreak;

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<ReauthorizeAction>();

        public ReauthorizeAction(IAuthorizationHolder authorizationHolder, IAuthorizationService authorizationService)
        {
            _authorizationHolder = authorizationHolder;
            _authorizationService = authorizationService;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            // A missing key and an exception from AuthorizeByKey end the same way: each is logged,
            // the flag is set, and RestartNeededException is thrown. Because the method is async,
            // that exception is carried by the returned task.
            try
            {
                var authorizationKey = _authorizationHolder.GetAuthorizationKey();
                if (authorizationKey != null && authorizationKey.AuthorizationKey != null)
                {
                    await _authorizationService.AuthorizeByKey(authorizationKey.AuthorizationKey).ConfigureAwait(false);
                    return;
                }
                Log.Error("Error during reauthorization: AuthorizationKey is null");
            }
            
            catch (Exception e)
            {
                Log.Error("Error during reauthorization", e);
            }
            
            _shouldBreak = true;

            throw new RestartNeededException("Reathorization error");
        }

        public bool ShouldBreak()
        {
            return _shouldBreak;
        }
    }
}
