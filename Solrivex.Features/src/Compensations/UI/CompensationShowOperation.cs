/*
 * Shows a compensation popup without collecting it: it loads the view for the compensation, runs
 * CompensationOperation with that view and completes with that operation's bool result. Gift
 * errors are logged and then shown as an error popup, while any other exception is only logged. In
 * both failure cases Complete is not called here.
 */
using System.Threading.Tasks;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Operations;
using Solrivex.Common.View;
using Solrivex.Features.Compensations.Services;
using Solrivex.Features.SocialGifts;
using Solrivex.Network.Api.Common.Dto;
using MetroLog;

namespace Solrivex.Features.Compensations.UI
{
    public class CompensationShowOperation : AsyncOperationWithResultBase<bool>, IBackHandler
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<CompensationShowOperation>();

        private readonly SimpleCompensationDTO _compensation;
        private readonly ICompensationResourceLoader _compensationResourceLoader;

        public CompensationShowOperation(SimpleCompensationDTO compensation, IOperationContext context, ICompensationResourceLoader compensationResourceLoader) : base(context)
        {
            _compensation = compensation;
            _compensationResourceLoader = compensationResourceLoader;
        }

        protected override async Task InternalExecute()
        {
            // Set only for gift errors, so the finally block shows a popup only for them.
            SocialGiftBaseException error = null;
            try
            {
                var compensationView = await _compensationResourceLoader.GetView(_compensation).ConfigureAwait(false);
                var resultTask = await Context.StartOperation<CompensationOperation>(_compensation, compensationView).ConfigureAwait(false);
                // The inner operation's result is read from its ResultTask and passed straight to
                // Complete.
                Complete(resultTask.ResultTask.Result);
            }
            catch (SocialGiftBaseException e)
            {
                error = e;
                Log.Error("Exception during showing compensation show operation", e);
            }
            catch (System.Exception e)
            {
                Log.Error("Exception during showing compensation show operation", e);
            }
            finally
            {
                // Runs after the catch clauses and also on success, where error is still null.
                if (error != null)
                    await error.ShowErrorPopup(Context).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Overridden with an empty body, so this class adds no work when execution finishes.
        /// </summary>
        protected override async Task FinishExecution()
        {
        }

        public bool HandleBackKey()
        {
            // Returning true reports the back key as handled while the popup runs.
            return true;
        }
    }
}
