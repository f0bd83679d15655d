/*
 * Prepares the fishing feature as an asynchronous operation. It refreshes the fishing service
 * first and then starts loading the headline piggy resources tied to that service.
 */
namespace Solrivex.FeaturePlugins.Fishing.Operations
{
    using System;
    using System.Threading.Tasks;
    using Solrivex.Common.Operations;
    using Solrivex.Common.Util;
    using Solrivex.FeaturePlugins.Fishing.Services;
    using Solrivex.FeaturePlugins.HeadlinePiggy.Interfaces;
    using Solrivex.Network.Api;
    using Solrivex.Network.Api.Fishing.Dto;
    using JetBrains.Annotations;

    public class FishingInitOperation : AsyncOperationBase
    {
        private readonly IFishingService _fishingService;
        private readonly IHeadlinePiggyResourceLoader<IFishingService> _piggyResourceLoader;

        public FishingInitOperation([NotNull] IFishingService fishingService,
                                    [NotNull] IHeadlinePiggyResourceLoader<IFishingService> piggyResourceLoader,
                                    [NotNull] IOperationContext context) :
            base(context)
        {
            _fishingService = fishingService;
            _piggyResourceLoader = piggyResourceLoader;
        }

        protected override async Task InternalExecute()
        {
            // StartLoading runs only after Refresh has finished. If Refresh throws, loading never
            // starts and the exception leaves InternalExecute. Because of ConfigureAwait(false),
            // StartLoading may run without the caller's captured context.
            await _fishingService.Refresh()
                                 .ConfigureAwait(false);
            _piggyResourceLoader.StartLoading();
        }
    }
}
