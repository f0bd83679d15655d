/*
 * Runs as one step of a batch under the command name "levelMap.getCurrentState", and only when the
 * level map service is enabled. It awaits the service refresh before checking the last seen level
 * state. Because of ConfigureAwait(false), that check may run off the original synchronization
 * context.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.FeaturePlugins.LevelMap.Services;

namespace Solrivex.FeaturePlugins.LevelMap.Initialization
{
    public class InitLevelMapOperation : BatchOperationBase
    {
        private readonly ILevelMapService _levelMapService;

        public InitLevelMapOperation(IOperationContext context, ILevelMapService levelMapService) : base(context)
        {
            _levelMapService = levelMapService;
        }

        protected override async Task InternalExecute()
        {
            await _levelMapService.Refresh().ConfigureAwait(false);
            _levelMapService.CheckLastSeenLevelState();
        }

        public override string BatchCommandName => "levelMap.getCurrentState";
        public override bool ShouldExecute() => _levelMapService.Enabled;
    }
}
