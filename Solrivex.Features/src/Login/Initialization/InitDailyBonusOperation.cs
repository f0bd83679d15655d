/*
 * Resets the held daily bonus info. Then, unless the "features.dailyBonus.enabled" property is
 * false (it defaults to true), it fetches the info from the bonus service and stores it together
 * with a refresh time.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Network.Api.Bonus.Dto;
using Solrivex.Shared.Utils;
using MetroLog;

namespace Solrivex.Features.Login.Initialization
{
    public class InitDailyBonusOperation : AsyncOperationBase
    {
        private readonly IBonusHolder _bonusHolder;
        private readonly IBonusService _bonusService;
        private readonly IClientProperties _clientProperties;

        public InitDailyBonusOperation(IOperationContext context, IBonusHolder bonusHolder, IBonusService bonusService, IClientProperties clientProperties)
            : base(context)
        {
            _bonusHolder = bonusHolder;
            _bonusService = bonusService;
            _clientProperties = clientProperties;
        }

        protected override async Task InternalExecute()
        {
            // Cleared first, so a disabled feature or a result with no value leaves null instead
            // of earlier data.
            _bonusHolder.DailyBonusInfo = null;
            if (!_clientProperties.Get("features.dailyBonus.enabled", true)) return;
            var maybeInfo = await _bonusService.GetDailyBonusInfo().ConfigureAwait(false);
            MaybeOperations.Do(maybeInfo,
                r =>
                {
                    _bonusHolder.DailyBonusInfo = r;
                    // Local time of the successful fetch.
                    _bonusHolder.DailyBonusRefresh = DateTime.Now;
                });
        }
    }
}
