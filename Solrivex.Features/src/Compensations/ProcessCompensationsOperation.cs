/*
 * Runs as a result-less operation that, when executed, enumerates the holder's available
 * compensations and hands each to a collect-and-show child operation, with the holder as its only
 * dependency.
 */
using System.Threading.Tasks;
using MetroLog;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.ChooseFreeSpins;
using Solrivex.Features.Compensations.Services;
using Solrivex.Features.Inapps.Services;
using Solrivex.Features.Compensations.UI;

namespace Solrivex.Features.Compensations
{
    /// <summary>
    /// Collects and shows every compensation the holder reports, one at a time, each waiting for
    /// the previous popup to finish.
    /// </summary>
    public class ProcessCompensationsOperation : AsyncOperationBase
    {
        private readonly ICompensationHolder _compensationHolder;
        
        public ProcessCompensationsOperation(IOperationContext context, 
            ICompensationHolder compensationHolder) : base(context)
        {
            _compensationHolder = compensationHolder;
        }

        protected override async Task InternalExecute()
        {
            foreach (var compensation in _compensationHolder.GetAvailableCompensations())
            {
                // The await is what keeps the children in sequence: without it, every
                // collect-and-show operation would start at once and their popups could overlap.
                await Context.StartChildOperation<CompensationCollectAndShowOperation>(compensation, false).ConfigureAwait(false);
            }
        }
    }
}
