/*
 * Flow action that starts fetching the not-enough-balance scene when the client property
 * "notEnoughCoinsScene" names one. It does not wait for the download and always returns an
 * already-completed task, so the flow moves on at once.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.NotEnoughBalance.Services;

namespace Solrivex.Features.NotEnoughBalance.Actions
{
    [FlowAction("downloadNotEnoughBalance")]
    public class DownloadNotEnoughBalance : IFlowAction
    {
        private readonly IClientProperties _clientProperties;
        private readonly NotEnoughBalanceResourceLoader _notEnoughBalanceResourceLoader;

        public DownloadNotEnoughBalance(IClientProperties clientProperties, NotEnoughBalanceResourceLoader notEnoughBalanceResourceLoader)
        {
            _clientProperties = clientProperties;
            _notEnoughBalanceResourceLoader = notEnoughBalanceResourceLoader;
        }

        public Task Execute(IExecutionEnvironment environment)
        {
            // An unset property gives an empty string, and the check below then skips the download
            // entirely.
            string notEnoughCoinsScene = _clientProperties.Get("notEnoughCoinsScene", "");
            
            if (!string.IsNullOrEmpty(notEnoughCoinsScene))
            {
                // The result of this call is not awaited, so Execute finishes before the download
                // does.
                _notEnoughBalanceResourceLoader.DownloadResource(notEnoughCoinsScene);
            }

            return Task.FromResult(VoidType.Value);
        }
    }
}
