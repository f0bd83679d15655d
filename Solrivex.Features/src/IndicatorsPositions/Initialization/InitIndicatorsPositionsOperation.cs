/*
 * Startup operation that loads indicator position settings by awaiting one manager refresh.
 * Refresh catches fetch failures itself, so a failed fetch keeps the previous state and the
 * operation still finishes.
 */
using Solrivex.Common.Network;
using Solrivex.Common.Operations;
using Solrivex.Features.IndicatorsPositions.Services;
using System;
using System.Threading.Tasks;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.UI;

namespace Solrivex.Features.IndicatorsPositions.Initialization
{
    public class InitIndicatorsPositionsOperation : AsyncOperationBase
    {
        private readonly IIndicatorsPositionsManager _manager;

        public InitIndicatorsPositionsOperation(
            IOperationContext context,
            IIndicatorsPositionsManager settings)
            : base(context)
        {
            _manager = settings;
        }

        protected override async Task InternalExecute()
        {
            await _manager.Refresh().ConfigureAwait(false);
        }
    }
}
