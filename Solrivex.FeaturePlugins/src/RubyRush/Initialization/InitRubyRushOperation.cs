/*
 * Initializes RubyRush by starting the resource loader and then awaiting a refresh of the feature
 * manager. StartLoading is called synchronously before the refresh, and the operation completes
 * when the refresh completes.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.FeaturePlugins.RubyRush.Services;

namespace Solrivex.FeaturePlugins.RubyRush.Initialization
{
    public class InitRubyRushOperation : AsyncOperationBase
    {
        private readonly IRubyRushManager _featureManager;
        private readonly IClientProperties _clientProperties;
        private readonly IRubyRushResourceLoader _rubyRushResourceLoader;

        public InitRubyRushOperation(IOperationContext context, IRubyRushManager featureManager, IClientProperties clientProperties, IRubyRushResourceLoader rubyRushResourceLoader)
            : base(context)
        {
            _featureManager = featureManager;
            _clientProperties = clientProperties;
            _rubyRushResourceLoader = rubyRushResourceLoader;
        }

        protected override async Task InternalExecute()
        {
            _rubyRushResourceLoader.StartLoading();
            await _featureManager.Refresh().ConfigureAwait(false);
        }
    }
}
