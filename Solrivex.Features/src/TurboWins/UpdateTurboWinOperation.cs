/*
 * Batch operation that refreshes the held turbo-win state from the slot features API. The feature
 * flag in client properties decides whether the request is made, and the holder is updated either
 * way.
 */
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Network.Api.Common.Dto;
using System.Threading.Tasks;

namespace Solrivex.Features.TurboWins
{
    public class UpdateTurboWinOperation : BatchOperationBase
    {
        private readonly ISlotFeaturesApiService _slotFeaturesApiService;
        private readonly IClientProperties _clientProperties;
        private readonly TurboWinHolder _turboWinHolder;

        public UpdateTurboWinOperation(IOperationContext context,
            ISlotFeaturesApiService slotFeaturesApiService,
            IClientProperties clientProperties,
            TurboWinHolder turboWinHolder)
            : base(context)
        {
            _slotFeaturesApiService = slotFeaturesApiService;
            _clientProperties = clientProperties;
            _turboWinHolder = turboWinHolder;
        }

        protected override async Task InternalExecute()
        {
            TurboWinsBoosterAggregateResponse turboWinsAggregateInfo = null;
            // With the flag off, no request is sent and null is passed on below.
            if (ShouldExecute())
            {
                turboWinsAggregateInfo =
                    await _slotFeaturesApiService.GetTurboWinsInfo();
            }

            // Runs even when the flag is off, in which case the holder receives null.
            _turboWinHolder.UpdateTurboWinInfo(turboWinsAggregateInfo);
        }

        /// <summary>
        /// Name of the batched server command this operation stands for.
        /// </summary>
        public override string BatchCommandName => "slotsfeatures.getTurboWinsInfo";

        /// <summary>
        /// Reads features.turboWin.enabled, defaulting to false when the property is absent.
        /// </summary>
        public override bool ShouldExecute()
        {
            return _clientProperties.Get<bool>("features.turboWin.enabled", false);
        }
    }
}
