/*
 * Operation that starts feature patch preparation by calling the manager's Initialize and then
 * completes at once, without waiting for configs or files to download. Its completion says nothing
 * about patch state; HasPatchForBundle waits on its own.
 */
using System.Threading.Tasks;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.FileSystem;
using Solrivex.Common.Operations;

using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.FeatureSystem;

namespace Solrivex.Features.FeaturePatches
{
    public class FeaturePatchOperation : AsyncOperationBase
    {
        
        private readonly IFeaturePatchManager _featurePatchManager;
        public FeaturePatchOperation(IOperationContext context, IFeaturePatchManager featurePatchManager) : base(context)
        {
            _featurePatchManager = featurePatchManager;
        }
        protected override Task InternalExecute() 
        {
            _featurePatchManager.Initialize();
            return Task.FromResult(true);
        }
    }
}
