/*
 * Runs the daily bonus initialization and then the progressive bonus initialization, awaiting each
 * in turn so the second starts only after the first finishes.
 */
using Solrivex.Common.Operations;
using System;
using System.Threading.Tasks;

namespace Solrivex.Features.Login.Initialization
{
    public class InitBonusesOperation : AsyncOperationBase
    {
        public InitBonusesOperation(IOperationContext context)
            : base(context)
        {
        }

        protected async override Task InternalExecute()
        {
            // If this step throws, the exception propagates out and the progressive bonus step
            // below is never started.
            await Context.StartOperation<InitDailyBonusOperation>().ConfigureAwait(false);
            await Context.StartOperation<InitProgressiveBonusOperation>().ConfigureAwait(false);
        }
    }
}
