/*
 * Batch startup operation, run under the "bonus.getPiggyBankState" command, that initializes the
 * piggy bank manager. When the feature flag is on, it fetches the display mode and then the state
 * from the bonus service, and passes both to the manager. When the flag is off, it initializes the
 * manager with nulls, so Initialize runs in either case.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.Common;
using Solrivex.Features.HourlyBonus.Services;
using Solrivex.Features.PiggyBank.Services;
using Solrivex.Features.PiggyBank.UI;
using Solrivex.Network.Api.Bonus.Dto;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.Features.PiggyBank.Initialization
{
    public class InitPiggyBankOperation : BatchOperationBase
    {
        private readonly IBonusService _bonusService;
        private readonly IClientProperties _clientProperties;
        private readonly IPiggyBankManager _piggyBankManager;
        private readonly IInAppService _inAppService;

        /// <summary>
        /// The name of the batch command this operation is tied to.
        /// </summary>
        public override string BatchCommandName => "bonus.getPiggyBankState";

        public InitPiggyBankOperation(IOperationContext context, IBonusService bonusService,
            IClientProperties clientProperties, IPiggyBankManager piggyBankManager, IInAppService inAppService) : base(context)
        {
            _bonusService = bonusService;
            _clientProperties = clientProperties;
            _piggyBankManager = piggyBankManager;
            _inAppService = inAppService;
        }

        protected override async Task InternalExecute()
        {
            if (ShouldExecute())
            {
                // The display mode and the state are fetched one after the other, not in parallel.
                var displayMode = await _bonusService.GetPiggyBankDisplayMode();
                
                await _piggyBankManager.Initialize(await _bonusService.GetPiggyBankState().ConfigureAwait(false), displayMode)
                    .ConfigureAwait(false);
            }
            else
            {
                // Null state and null mode still initialize the manager when the feature is off.
                await _piggyBankManager.Initialize(null, null)
                    .ConfigureAwait(false);
            }
        }

        public override bool ShouldExecute()
        {
            // A missing "features.piggyBank.enabled" property counts as disabled.
            return _clientProperties.Get<bool>("features.piggyBank.enabled", false);
        }
    }
}
