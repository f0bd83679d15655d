/*
 * Stands in for app tracking and always reports AUTHORIZED. Each access request raises
 * AppTrackingStatusChanged synchronously with that value and returns an already completed task,
 * and no waiting is ever needed.
 */
using System;
using System.Threading.Tasks;

namespace Solrivex.Common.Services
{
    public class StubAppTrackingService : IAppTrackingService
    {
        public event EventHandler<AppTrackingResultEnum> AppTrackingStatusChanged;

        private readonly AppTrackingResultEnum _defaultResult;

        public StubAppTrackingService()
        {
            _defaultResult = AppTrackingResultEnum.AUTHORIZED;
        }

        public Task<AppTrackingResultEnum> RequestAccessForTracking()
        {
            AppTrackingStatusChanged?.Invoke(this, _defaultResult);

            return Task.FromResult(_defaultResult);
        }
        
        public Task WaitTillCanRequestIDFARequest()
        {
            // Task.FromResult(true) is a completed Task, so awaiting callers continue at once.
            return Task.FromResult(true);
        }

        public AppTrackingResultEnum CurrentStatus => _defaultResult;

        public bool CanRequestIDFARequest => true;
    }
}
