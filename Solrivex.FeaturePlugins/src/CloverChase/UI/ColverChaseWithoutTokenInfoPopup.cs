/*
 * Async operation that opens the clover chase info popup with a default cancellation token. That
 * token never reports cancellation, so the controller's polling never closes the popup, and only
 * its buttons or the back key do.
 */
using System.Threading;
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.FeaturePlugins.CloverChase.UI
{
    public class ColverChaseWithoutTokenInfoPopup : AsyncOperationBase
    {
        public ColverChaseWithoutTokenInfoPopup(IOperationContext context) : base(context)
        {
        }   

        protected override async Task InternalExecute()
        {
            var token = default(CancellationToken);
            // ConfigureAwait(false) lets the continuation run off the captured context.
            CloverChaseInfoPopupOperation operation = await Context.StartOperation<CloverChaseInfoPopupOperation>(token).ConfigureAwait(false);
        } 
    }
}
