/*
 * Refreshes the unplayed-features holder from the slots API when a client property allows it.
 * Unlike turbo win, this flag defaults to true, so the request runs unless the property is set to
 * false.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;

namespace Solrivex.Features.UplayedFeatures
{
    public class UpdateUnpayedFeaturesOperation : AsyncOperationBase
    {
        private readonly IUnplayedFeaturesHolder _unpayedFeaturesHolder;
        private readonly ISlotsApiService _slotApiService;
        private readonly IClientProperties _clientProperties;

        public UpdateUnpayedFeaturesOperation(IOperationContext context, IUnplayedFeaturesHolder unpayedFeaturesHolder, ISlotsApiService slotApiService, IClientProperties clientProperties) : base(context)
        {
            _unpayedFeaturesHolder = unpayedFeaturesHolder;
            _slotApiService = slotApiService;
            _clientProperties = clientProperties;
        }

        protected override async Task InternalExecute()
        {
            if (_clientProperties.Get("features.unplayedFeatures.enabled", true))
            {
                var unfinishedFsBonusPlayResponse = await _slotApiService.GetUnplayedFeatures();
                // The response, null included, is passed to the holder without any check.
                _unpayedFeaturesHolder.UpdateFeatures(unfinishedFsBonusPlayResponse);
            }
        }
    }
}
