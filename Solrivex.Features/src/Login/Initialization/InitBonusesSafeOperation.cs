/*
 * Runs the same two bonus initializations in order as InitBonusesOperation, but each step has its
 * own try/catch, so a failure is logged and the next step still runs, and no exception leaves this
 * operation.
 */
using Solrivex.Common.Operations;
using MetroLog;
using System;
using System.Threading.Tasks;

namespace Solrivex.Features.Login.Initialization
{
    public class InitBonusesSafeOperation : AsyncOperationBase
    {
        /// <summary>
        /// One logger shared by all instances; both catch blocks log the same message, so only the
        /// attached exception shows which step failed.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<InitBonusesSafeOperation>();

        public InitBonusesSafeOperation(IOperationContext context)
            : base(context)
        {
        }

        protected async override Task InternalExecute()
        {
            try
            {
                await Context.StartOperation<InitDailyBonusOperation>().ConfigureAwait(false);
            }catch (Exception e)
            {
                Log.Error("Exception during bonus initialization", e);
            }

            try
            {
                await Context.StartOperation<InitProgressiveBonusOperation>().ConfigureAwait(false);
            }catch(Exception e)
            {
                Log.Error("Exception during bonus initialization", e);
            }
        }
    }
}
