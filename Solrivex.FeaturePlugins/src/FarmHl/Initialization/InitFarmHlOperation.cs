/*
 * Batch startup step that loads the farm state through the service's Refresh, under the command
 * name "farm.getCurrentState".
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.FeaturePlugins.FarmHl.Services;

namespace Solrivex.FeaturePlugins.FarmHl.Initialization
{
    public class InitFarmHlOperation : BatchOperationBase
    {
        private readonly IFarmHlService _farmHlService;

        public InitFarmHlOperation(IOperationContext context, IFarmHlService farmHlService) : base(context)
        {
            _farmHlService = farmHlService;
        }

        protected override Task InternalExecute()
        {
            return _farmHlService.Refresh();
        }

        public override string BatchCommandName => "farm.getCurrentState";

        /// <summary>
        /// Only the remote feature flag is checked here; Refresh additionally requires resource
        /// readiness and an authorization key, and clears any stored state when they are missing.
        /// </summary>
        public override bool ShouldExecute()
        {
            return _farmHlService.FeatureEnabled;
        }
    }
}
