/*
 * Runs as a batch initialization step that refreshes the shop gift service. BatchCommandName ties
 * the step to the "bonus.getDailyRewardBonuses" batch command.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.Shop.Services;

namespace Solrivex.Features.Shop.Initialziation
{
    public class InitShopGiftOperation : BatchOperationBase
    {
        private readonly IShopGiftService _shopGiftService;

        public InitShopGiftOperation(IOperationContext context, IShopGiftService shopGiftService) : base(context)
        {
            _shopGiftService = shopGiftService;
        }

        protected override async Task InternalExecute()
        {
            await _shopGiftService.Refresh().ConfigureAwait(false);
        }

        public override string BatchCommandName => "bonus.getDailyRewardBonuses";
    }
}
