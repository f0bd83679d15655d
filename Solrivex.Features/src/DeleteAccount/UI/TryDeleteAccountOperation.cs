/*
 * Runs the delete-account dialog chain and reports its outcome. It shows three popups in turn:
 * request, warning and confirmation. Each is started through TryStartInContext with the root
 * context and the operation's own context. Any result other than Ok stops the chain and completes
 * with Canceled, and the later popups are not shown. Only Ok from all three completes with
 * Deleted. The confirmation step completes with Ok only after the server deletion has succeeded,
 * or on an exception in the logout steps that follow it.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Features.Common;

namespace Solrivex.Features.DeleteAccount.UI
{
    public class TryDeleteAccountOperation : AsyncOperationWithResultBase<DeleteAccountResult>
    {
        private readonly IContextHolder _contextHolder;

        public TryDeleteAccountOperation(IOperationContext context, IContextHolder contextHolder) : base(context)
        {
            _contextHolder = contextHolder;
        }

        protected override async Task InternalExecute()
        {
            var requestResult = await ExecutionHelpers.TryStartInContext<DeleteAccountRequestOperation>(_contextHolder.RootContext, Context).ConfigureAwait(false);
            if (requestResult.ResultTask.Result != OkCancelResult.Ok)
            {
                Complete(DeleteAccountResult.Canceled);
                return;
            }

            var warningResult = await ExecutionHelpers.TryStartInContext<DeleteAccountWarningOperation>(_contextHolder.RootContext, Context).ConfigureAwait(false);
            if (warningResult.ResultTask.Result != OkCancelResult.Ok)
            {
                Complete(DeleteAccountResult.Canceled);
                return;
            }

            var confirmationResult = await ExecutionHelpers.TryStartInContext<DeleteAccountConfirmationOperation>(_contextHolder.RootContext, Context).ConfigureAwait(false);
            if (confirmationResult.ResultTask.Result != OkCancelResult.Ok)
            {
                Complete(DeleteAccountResult.Canceled);
                return;
            }

            Complete(DeleteAccountResult.Deleted);
        }

        /// <summary>
        /// Deliberately does nothing at finish; the result has already been set in InternalExecute.
        /// </summary>
        protected override async Task FinishExecution()
        {
        }
    }
}
