/*
 * Sets up the chili chase feature as an asynchronous operation step. It awaits the service's
 * Initialize, then reads the service's State. If that state is not null, it hands the state to the
 * resource loader to start loading resources.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Features.ChiliChase.Services;
using Solrivex.Features.ChiliChase.UI;

namespace Solrivex.Features.ChiliChase.Initialization
{
    public class InitChiliChaseOperation : AsyncOperationBase
    {
        private readonly IChiliChaseService _chiliChaseService;
        private readonly ChiliChaseResourceLoader _chiliChaseResourceLoader;

        public InitChiliChaseOperation(IOperationContext context, IChiliChaseService chiliChaseService, ChiliChaseResourceLoader chiliChaseResourceLoader)
            : base(context)
        {
            _chiliChaseService = chiliChaseService;
            _chiliChaseResourceLoader = chiliChaseResourceLoader;
        }

        protected override async Task InternalExecute()
        {
            await _chiliChaseService.Initialize().ConfigureAwait(false);

            // State is read only after Initialize has completed. A null state skips resource
            // loading altogether, and the step still finishes normally.
            var chiliChasceConfigAndState = _chiliChaseService.State;
            if (chiliChasceConfigAndState != null)
                _chiliChaseResourceLoader.StartLoadingResource(chiliChasceConfigAndState);
        }
    }
}
