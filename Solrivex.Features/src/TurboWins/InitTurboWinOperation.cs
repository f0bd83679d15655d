/*
 * Loads payment-page data into the shared TurboWinHolder, then starts UpdateTurboWinOperation in
 * the same operation context. InitPaymentPages catches its own exceptions, so the update still
 * starts when payment pages fail to load.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;

namespace Solrivex.Features.TurboWins
{
    public class InitTurboWinOperation : AsyncOperationBase
    {
        private readonly TurboWinHolder _turboWinHolder;

        public InitTurboWinOperation(IOperationContext context, TurboWinHolder turboWinHolder) : base(context)
        {
            _turboWinHolder = turboWinHolder;
        }

        protected override async Task InternalExecute()
        {
            await _turboWinHolder.InitPaymentPages();
            await Context.StartOperation<UpdateTurboWinOperation>().ConfigureAwait(false);
        }
    }
}
