/*
 * Batch startup operation that reloads the album manager's state under the album.getCurrentState
 * batch command. ShouldExecute returns false when the manager is disabled.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.FeaturePlugins.AlbumHlV6.Services;

namespace Solrivex.FeaturePlugins.AlbumHlV6.Initialization
{
    public class InitAlbumOperation : BatchOperationBase
    {
        private readonly IAlbumV6Manager _albumManager;

        public InitAlbumOperation(IOperationContext context, IAlbumV6Manager albumManager) : base(context)
        {
            _albumManager = albumManager;
        }

        protected override Task InternalExecute()
        {
            // The refresh task is returned, not awaited, so its failure reaches whoever awaits
            // this operation.
            return _albumManager.Refresh();
        }

        public override string BatchCommandName => "album.getCurrentState";

        public override bool ShouldExecute()
        {
            return _albumManager.Enabled;
        }
    }
}
