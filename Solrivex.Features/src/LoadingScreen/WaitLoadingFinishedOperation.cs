/*
 * Completes once the splash manager's loading-finished task completes, so an operation sequence
 * can wait for loading to end.
 */
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Operations;

namespace Solrivex.Features.LoadingScreen
{
    public class WaitLoadingFinishedOperation : AsyncOperationBase
    {
        readonly ISplashManager _splashManager;

        public WaitLoadingFinishedOperation(IOperationContext context, ISplashManager splashManager)
            : base(context)
        {
            _splashManager = splashManager;
        }

        protected override async Task InternalExecute()
        {
            await _splashManager.GetLoadingFinishedTask();
        }
    }
}
