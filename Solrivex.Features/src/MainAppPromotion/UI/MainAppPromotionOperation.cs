/*
 * Wraps the promotion popup operation and turns its outcome into this operation's result. A
 * completed popup passes its result through, a faulted one passes its exception on as an error,
 * and any other outcome completes as Cancel. That Cancel is what MainAppPromotionTriggerHandler
 * counts as a close.
 */
using Solrivex.Common.Operations;
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking.Events;
using Solrivex.Common.Services;
using Solrivex.Features.Triggers.Services;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.MainAppPromotion.UI
{
    public class MainAppPromotionOperation : AsyncOperationWithResultBase<MainAppPromotionResult>
    {
        private readonly Trigger _trigger;
        private readonly IClientProperties _clientProperties;

        public MainAppPromotionOperation(Trigger trigger, IOperationContext context, IClientProperties clientProperties) : base(context)
        {
            _trigger = trigger;
            _clientProperties = clientProperties;
        }

        protected async override Task InternalExecute()
        {
            var response = await Context.StartOperation<MainAppPromotionPopupOperation>(_trigger).ConfigureAwait(false);
            if (response.IsCompleted)
            {
                Complete(response.ResultTask.Result);
            }
            else if (response.ResultTask.IsFaulted)
            {
                // The task's AggregateException is passed on as it is, not unwrapped.
                CompleteWithError(response.ResultTask.Exception);
            }
            else
            {
                Complete(MainAppPromotionResult.Cancel);
            }
        }

        /// <summary>
        /// Finishing does no work and returns an already completed task.
        /// </summary>
        protected override Task FinishExecution()
        {
            return Task.FromResult(true);
        }
    }
}
