/*
 * When the client property piggyBank.CollectiblesEnabled is true (it defaults to false),
 * compensations are initialised first. If any compensation is then available, the piggy inbox
 * tooltip is shown and the piggy bank initialisation operation is started.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.Common;
using Solrivex.Features.Compensations.Initialization;
using Solrivex.Features.Compensations.Services;
using Solrivex.Features.PiggyBank.Initialization;
using Pulse.Scene;
using System.Linq;

namespace Solrivex.Features.PiggyBank.UI
{
    public class PiggyBankShowCollectiblesOperation : AsyncOperationBase
    {
        private readonly ITopButtonsProvider _topButtonsProvider;
        private readonly IClientProperties _clientProperties;
        private readonly ICompensationHolder _compensationHolder;
        private readonly IOperationContext _contextHolder;

        public PiggyBankShowCollectiblesOperation(IOperationContext context, 
            ITopButtonsProvider topButtonsProvider,
            IClientProperties clientProperties,
            ICompensationHolder compensationHolder) : base(context)
        {
            _topButtonsProvider = topButtonsProvider;
            _contextHolder = context;
            _clientProperties = clientProperties;
            _compensationHolder = compensationHolder;
        }

        protected override async Task InternalExecute()
        {
            if (_clientProperties.Get<bool>("piggyBank.CollectiblesEnabled", false))
            {
                // Compensations must be initialised before the holder is asked, or the available
                // list could be stale.
                await _contextHolder.StartOperation<InitCompensationsOperation>().ConfigureAwait(false);

                // ToArray reads the compensations once, so Any works on a fixed snapshot.
                var availableCompensations =_compensationHolder.GetAvailableCompensations().ToArray();
                if (availableCompensations.Any())
                {
                    _topButtonsProvider.TopButtons.DisplayPiggyInboxTooltip();
                    // This operation is started but not awaited, so InternalExecute returns
                    // without waiting for the piggy bank initialisation.
                    _contextHolder.StartOperation<InitPiggyBankOperation>().ConfigureAwait(false);
                }
            }
        }
    }
}
