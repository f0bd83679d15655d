/*
 * Runs the jackpot manager's initialization and finishes when that asynchronous setup completes;
 * the refresh_jackpot flow action starts it to reload jackpot state.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;

namespace Solrivex.Features.Jackpot.Initialization
{
    class InitJackpotOperation : AsyncOperationBase
    {
        private readonly IJackpotManager _jackpotManager;

        public InitJackpotOperation(IOperationContext context, IJackpotManager jackpotManager)
            : base(context)
        {
            _jackpotManager = jackpotManager;
        }

        protected override async Task InternalExecute()
        {
            await _jackpotManager.Initialize().ConfigureAwait(false);
        }
    }
}
