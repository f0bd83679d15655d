/*
 * Fetches turbo-win booster info from the slots API and passes it to the shared TurboWinHolder,
 * which raises its change event. Nothing is fetched unless a client property enables the feature.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;

namespace Solrivex.Features.TurboWin
{
    public class UpdateTurboWinOperation : AsyncOperationBase
    {
        private readonly ISlotsApiService _slotsApiService;
        private readonly IClientProperties _clientProperties;
        private readonly TurboWinHolder _turboWinHolder;

        public UpdateTurboWinOperation(IOperationContext context, ISlotsApiService slotsApiService, IClientProperties clientProperties, TurboWinHolder turboWinHolder) : base(context)
        {
            _slotsApiService = slotsApiService;
            _clientProperties = clientProperties;
            _turboWinHolder = turboWinHolder;
        }

        protected override async Task InternalExecute()
        {
            // The flag defaults to false, so a missing property keeps the feature off.
            if (!_clientProperties.Get("features.turboWin.enabled", false)) return;
            var turboWinsBoosterResponse = await _slotsApiService.GetTurboWinsInfo();
            // A null response leaves the held state as it was.
            if (turboWinsBoosterResponse != null)
            {
                _turboWinHolder.UpdateTurboWinInfo(turboWinsBoosterResponse);
            }
        }
    }
}
