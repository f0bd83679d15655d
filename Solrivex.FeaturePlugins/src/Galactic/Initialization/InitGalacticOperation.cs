/*
 * Runs the Galactic state load as one batch command at startup, and only when the enabled client
 * property is set. InternalExecute starts the piggy resource loading without waiting for it, then
 * returns the manager's Refresh task. That task fetches the state, or clears it if the manager is
 * disabled or there is no authorization.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.FeatureSystem;
using Solrivex.FeaturePlugins.Galactic.Services;
using Solrivex.FeaturePlugins.HeadlinePiggy.Interfaces;

namespace Solrivex.FeaturePlugins.Galactic.Initialization
{
    /// <summary>
    /// Loads the event state; the piggy resources start loading alongside.
    /// </summary>
    public class InitGalacticOperation : BatchOperationBase
    {
        private readonly IGalacticManager _featureManager;
        private readonly IClientProperties _clientProperties;
        private readonly IHeadlinePiggyResourceLoader<IGalacticManager> _piggyResourceLoader;

        public InitGalacticOperation(IOperationContext context,
            IGalacticManager featureManager,
            IClientProperties clientProperties,
            IHeadlinePiggyResourceLoader<IGalacticManager> piggyResourceLoader) : base(context)
        {
            _featureManager = featureManager;
            _clientProperties = clientProperties;
            _piggyResourceLoader = piggyResourceLoader;
        }

        protected override Task InternalExecute()
        {
            // StartLoading is not awaited, so the piggy resources load alongside the state
            // request.
            _piggyResourceLoader.StartLoading();
            return _featureManager.Refresh();
        }

        /// <summary>
        /// This is the server command name for the batch entry. It has to match the command that
        /// Refresh sends to GetCurrentState.
        /// </summary>
        public override string BatchCommandName => "galacticadventure.getCurrentState";

        public override bool ShouldExecute()
        {
            // The property defaults to false, so the operation is skipped when the property is
            // absent.
            return _clientProperties.Get(GalacticConstants.ClientProperties.Enabled, false);
        }
    }
}
