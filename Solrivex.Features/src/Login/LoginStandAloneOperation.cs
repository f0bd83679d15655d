/*
 * Logs the device in without a social network. It authorizes by client id, gives the user id to
 * the batch provider, runs LoginOperation, and then sets LoadingSyncronizer's login, user-loaded
 * and init-finished signals, which StartInitializationOperation waits on or checks. If the init
 * signal has already faulted, no login is attempted and only the remaining guarded steps run.
 */
using System;
using System.Threading.Tasks;
using Facebook.Common.Exceptions;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Network;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Settings;
using Solrivex.Common.Util;
using Solrivex.Features.Avatars;
using Solrivex.Features.Common;
using Solrivex.Features.Common.ExecutionWrappers;
using Solrivex.Features.FeaturePatches;
using Solrivex.Features.Login;
using Solrivex.Features.Login.Initialization;
using Solrivex.Features.Patches;
using Solrivex.Features.Privacy.Services;
using Solrivex.Network.Api.Batching.Dto;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Features.Login
{
    [SuspendAll]
    public class LoginStandAloneOperation : AsyncOperationBase
    {
        private readonly IAuthorizationService _authorizationService;
        private readonly IPrivacyService _privacyService;
        private readonly IBatchRequestsProvider _batchRequestsProvider;
        private readonly LoadingSyncronizer _loadingSyncronizer;

        public LoginStandAloneOperation(IOperationContext context, IAuthorizationService authorizationService,
            IPrivacyService privacyService, IBatchRequestsProvider batchRequestsProvider, LoadingSyncronizer loadingSyncronizer)
            : base(context)
        {
            _authorizationService = authorizationService;
            _privacyService = privacyService;
            _batchRequestsProvider = batchRequestsProvider;
            _loadingSyncronizer = loadingSyncronizer;
        }

        protected override async Task InternalExecute()
        {
            LoginResponse response = null;
            if (!_loadingSyncronizer.InitFinishedTask.Task.IsFaulted)
            {
                // Login-finished is set only after authorization and LoginOperation return; if
                // either throws, the exception leaves the operation and none of the signals are
                // set.
                response = await AuthorizeStandAlone().ConfigureAwait(false);
                
                _loadingSyncronizer.LoginFinishedTask.SetResult(VoidType.Value);
            }
            

            // Without a response the user-loaded signal is left for StartInitializationOperation
            // to set.
            if (response is { } && !_loadingSyncronizer.UserLoadedTask.Task.IsCompleted && !_loadingSyncronizer.InitFinishedTask.Task.IsFaulted)
            {
                _loadingSyncronizer.UserLoadedTask.SetResult(VoidType.Value);
            }

            // Init-finished is set even when the login was skipped, unless it is already
            // completed.
            if (!_loadingSyncronizer.InitFinishedTask.Task.IsCompleted)
            {
                _loadingSyncronizer.InitFinishedTask.SetResult(VoidType.Value);
            }
        }

        private async Task<LoginResponse> AuthorizeStandAlone()
        {
            var authorizationRequest = new AuthorizationRequest(AuthorizationType.ClientId, null);

            // Authorizes with AuthorizationType.ClientId; the returned user id reaches the batch
            // provider before LoginOperation starts.
            DeviceAuthorizationResult authorizationResult = await _authorizationService.Authorize(authorizationRequest);

            _batchRequestsProvider.SetUserId(authorizationResult.Info.UserId);
            
            LoginResponse response =
                await Context.StartOperationIgnoringServerExceptions<LoginOperation, LoginResponse>(new object[] {authorizationResult.Info});

            return response;
        }


    }
}
