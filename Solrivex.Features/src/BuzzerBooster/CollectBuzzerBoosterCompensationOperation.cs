/*
 * Collects buzzer booster compensation from the service and pushes the updated user from the
 * response into the user info holder. It then refreshes the service state and completes with the
 * raw response. A one-slot semaphore, held for the whole sequence, makes calls on the same
 * instance run one after another.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Network.Api.Slotsfeatures.Dto;

namespace Solrivex.Features.BuzzerBooster
{
    public class CollectBuzzerBoosterCompensationOperation : AsyncOperationWithResultBase<BuzzerBoosterCollectResultResponse>
    {
        private readonly IBuzzerBoosterService _buzzerBoosterService;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly SemaphoreSlim _sync = new SemaphoreSlim(1);

        public CollectBuzzerBoosterCompensationOperation(IOperationContext context, IBuzzerBoosterService buzzerBoosterService, IUserInfoHolder userInfoHolder) : base(context)
        {
            _buzzerBoosterService = buzzerBoosterService;
            _userInfoHolder = userInfoHolder;
        }

        protected override async Task InternalExecute()
        {
            // Only one InternalExecute per instance runs at a time. A second call waits here until
            // the first releases.
            await _sync.WaitAsync().ConfigureAwait(false);

            try
            {
                var compensationResult = await _buzzerBoosterService.CollectBuzzerBoosterCompensations();

                // Null-conditional access passes null on when the response or its updated user is
                // missing.
                await _userInfoHolder.UpdateUserInfoSafe(compensationResult?.UpdatedUser?.User).ConfigureAwait(false);
                await _buzzerBoosterService.Update();

                Complete(compensationResult);
            }
            finally
            {
                // Released in finally so that a failed collect or update does not leave later
                // calls waiting.
                _sync.Release();
            }
        }

        protected override Task FinishExecution()
        {
            // There is nothing to finish beyond InternalExecute, so this returns an already
            // completed task.
            return Task.FromResult(true);
        }
    }
}
