/*
 * Startup operation whose whole work is one awaited refresh of the feature manager. It completes
 * when that refresh finishes; with the manager shown, a disabled feature or missing authorization
 * just clears the state.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.FeaturePlugins.FreeSpinsLevelUp.Services;

namespace Solrivex.FeaturePlugins.FreeSpinsLevelUp.Initialization
{
    /// <summary>
    /// Startup operation for the feature: loads the current goal.
    /// </summary>
    public class InitFreeSpinsLevelUpOperation : AsyncOperationBase
    {
        private readonly IFreeSpinsLevelUpManager _featureManager;

        public InitFreeSpinsLevelUpOperation(IOperationContext context, IFreeSpinsLevelUpManager featureManager)
            : base(context)
        {
            _featureManager = featureManager;
        }

        protected override async Task InternalExecute()
        {
            await _featureManager.Refresh().ConfigureAwait(false);
        }
    }
}
