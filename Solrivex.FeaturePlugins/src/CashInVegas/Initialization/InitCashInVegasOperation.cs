/*
 * Startup batch operation for cash_in_vegas. It runs only when the client property
 * "features.cash_in_vegas.enabled" is true. When it runs, it starts loading the feature's headline
 * piggy resources and refreshes the feature manager's state.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.FeatureSystem;
using Solrivex.FeaturePlugins.CashInVegas.Services;
using Solrivex.FeaturePlugins.CashInVegas.UI;
using Solrivex.FeaturePlugins.HeadlinePiggy.Interfaces;

namespace Solrivex.FeaturePlugins.CashInVegas.Initialization
{
    public class InitCashInVegasOperation : BatchOperationBase
    {
        private readonly ICashInVegasManager _cashInVegasManager;
        private readonly IClientProperties _clientProperties;
        private readonly IHeadlinePiggyResourceLoader<ICashInVegasManager> _cashInVegasPiggyResourceLoader;

        public InitCashInVegasOperation(IOperationContext context,
            ICashInVegasManager cashInVegasManager,
            IClientProperties clientProperties,
            IHeadlinePiggyResourceLoader<ICashInVegasManager> cashInVegasPiggyResourceLoader) :
            base(context)
        {
            _cashInVegasManager = cashInVegasManager;
            _clientProperties = clientProperties;
            _cashInVegasPiggyResourceLoader = cashInVegasPiggyResourceLoader;
        }

        /// <summary>
        /// StartLoading is called but not awaited. The returned task follows only Refresh, so the
        /// operation finishes when the state refresh does, whether or not the resources have
        /// loaded.
        /// </summary>
        protected override Task InternalExecute()
        {
            _cashInVegasPiggyResourceLoader.StartLoading();
            return _cashInVegasManager.Refresh();
        }

        /// <summary>
        /// If the property is absent, the default of false disables the operation.
        /// </summary>
        public bool Enabled => _clientProperties.Get<bool>("features.cash_in_vegas.enabled", false);

        public override string BatchCommandName => "cashinvegas.getCurrentState";

        /// <summary>
        /// When Enabled is false, ShouldExecute returns false, so InternalExecute is never run.
        /// </summary>
        public override bool ShouldExecute()
        {
            return Enabled;
        }
    }
}
