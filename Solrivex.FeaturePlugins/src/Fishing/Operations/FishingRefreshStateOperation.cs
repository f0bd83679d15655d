/*
 * Refreshes the fishing service state as a standalone asynchronous operation and does no other
 * work.
 */
namespace Solrivex.FeaturePlugins.Fishing.Operations
{
    using System.Threading.Tasks;
    using Solrivex.Common.Operations;
    using Solrivex.Common.Util;
    using Solrivex.FeaturePlugins.Fishing.Services;
    using Solrivex.Network.Api.Fishing.Dto;
    using JetBrains.Annotations;

    public class FishingRefreshStateOperation : AsyncOperationBase
    {
        private readonly IFishingService _fishingService;

        public FishingRefreshStateOperation([NotNull] IOperationContext context,
                                            [NotNull] IFishingService fishingService) : base(context)
        {
            _fishingService = fishingService;
        }

        /// <summary>
        /// Any exception from Refresh propagates out of InternalExecute. Nothing follows the await,
        /// so ConfigureAwait(false) has no later code to affect.
        /// </summary>
        protected override async Task InternalExecute() => await _fishingService.Refresh()
                                                                                 .ConfigureAwait(false);
    }
}
