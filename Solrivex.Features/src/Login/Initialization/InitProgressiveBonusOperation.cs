/*
 * Fetches progressive bonus information from the bonus service and writes it into the bonus
 * holder; both collaborators are supplied through the constructor.
 */
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Network.Api.Bonus.Dto;
using Solrivex.Shared.Utils;
using System;
using System.Threading.Tasks;
namespace Solrivex.Features.Login.Initialization
{
    public class InitProgressiveBonusOperation : AsyncOperationBase
    {
        private readonly IBonusHolder _bonusHolder;
        private readonly IBonusService _bonusService;
        public InitProgressiveBonusOperation(IOperationContext context, 
            IBonusHolder bonusHolder,
            IBonusService bonusService)
            : base(context)
        {
            _bonusHolder = bonusHolder;
            _bonusService = bonusService;
        }

        protected async override Task InternalExecute()
        {
            // The result stays wrapped and goes to MaybeOperations.Do, which decides whether the
            // setter runs; ConfigureAwait(false) means the continuation need not resume on the
            // caller's synchronization context.
            var maybeProgressiveBonusInfo = await _bonusService.GetProgressiveBonusInfo().ConfigureAwait(false);
            MaybeOperations.Do(maybeProgressiveBonusInfo,
                r => _bonusHolder.ProgressiveBonusInfo = r);
        }
    }
}
