/*
 * Initializes the endless offer. It first awaits a manager refresh and then starts the resource
 * download, so the loader reads the refreshed state when picking the scene.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.FeaturePlugins.EndlessOffer.Services;

namespace Solrivex.FeaturePlugins.EndlessOffer.Initialization
{
    public class InitEndlessOfferOperation : AsyncOperationBase
    {
        private readonly IEndlessOfferManager _featureManager;
        private readonly IEndlessOfferResourceLoader _endlessOfferResourceLoader;

        public InitEndlessOfferOperation(IOperationContext context, IEndlessOfferManager featureManager, IEndlessOfferResourceLoader endlessOfferResourceLoader) : base(context)
        {
            _featureManager = featureManager;
            _endlessOfferResourceLoader = endlessOfferResourceLoader;
        }

        /// <summary>
        /// Because of ConfigureAwait(false), StartLoading may run off the original context.
        /// StartLoading is not awaited, and the operation finishes once the download has been
        /// started.
        /// </summary>
        protected override async Task InternalExecute()
        {
            await _featureManager.Refresh().ConfigureAwait(false);
           
            _endlessOfferResourceLoader.StartLoading(); 
        }
    }
}
