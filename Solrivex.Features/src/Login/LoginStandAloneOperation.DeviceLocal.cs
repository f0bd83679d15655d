/*
 * Authorizes the device locally as a guest and returns on success. On failure it reads the
 * previous user id from the result's user ambiguity, authorizes the device again as that user, and
 * then fails by throwing, so InternalExecute never completes normally after a failed first
 * attempt.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.Privacy.Services;

namespace Solrivex.Features.Login
{
    /// <summary>
    /// Device-local (guest) authorization.
    /// </summary>
    public class LoginStandAloneOperation : AsyncOperationBase
    {
        private readonly IAuthorizationService _authorizationService;
        private readonly IPrivacyService _privacyService;
        private IBatchRequestsProvider _batchRequestsProvider;
        private LoadingSyncronizer _loadingSyncronizer;

        public LoginStandAloneOperation(IOperationContext context, IAuthorizationService authorizationService, IPrivacyService privacyService, IBatchRequestsProvider batchRequestsProvider, LoadingSyncronizer loadingSyncronizer) : base(context)
        {
            _authorizationService = authorizationService;
            _privacyService = privacyService;
            _batchRequestsProvider = batchRequestsProvider;
            _loadingSyncronizer = loadingSyncronizer;
        }
        
        protected override async Task InternalExecute()
        {
            // The ConfigureAwait(false) means the rest of InternalExecute may continue off the
            // calling synchronization context.
            DeviceAuthorizationResult authorizationResult = await _authorizationService.AuthorizeDeviceLocal().ConfigureAwait(false);
            // On success nothing else runs.
            if (authorizationResult.Success)
            {
                return;
            }
            
            // On failure a user ambiguity is assumed: the device is re-authorized as the previous
            // user, and the operation still ends with an exception.
            string previousUserId = authorizationResult.UserAmbiguity.PreviousUser.UserId;
            // The result of this second authorization is not inspected; the exception below is
            // thrown whatever it returns.
            await _authorizationService.AuthorizeDeviceLocal(previousUserId).ConfigureAwait(false);

            // Propagates out of InternalExecute even after the retry as the previous user, so that
            // retry never counts as success here.
            throw new Exception("Unknown authorization Problem");
        }
    }
}
