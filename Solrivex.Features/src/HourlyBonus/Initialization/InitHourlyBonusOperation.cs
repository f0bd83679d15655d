/*
 * Forms one step of a batch operation that asks the hourly bonus service to refresh itself.
 * BatchCommandName ties this step to the "bonus.getHourlyBonusInfo" command. A failure from
 * Refresh propagates out of InternalExecute.
 */
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.HourlyBonus.Services;

namespace Solrivex.Features.HourlyBonus.Initialization
{
    public class InitHourlyBonusOperation : BatchOperationBase
    {
        private readonly IHourlyBonusService _hourlyBonusService;

        public InitHourlyBonusOperation(
            IOperationContext context,
            IHourlyBonusService hourlyBonusService
        ) : base(context)
        {
            _hourlyBonusService = hourlyBonusService;
        }

        protected override async Task InternalExecute()
        {
            await _hourlyBonusService.Refresh().ConfigureAwait(false);
        }

        public override string BatchCommandName => "bonus.getHourlyBonusInfo";
    }
}
