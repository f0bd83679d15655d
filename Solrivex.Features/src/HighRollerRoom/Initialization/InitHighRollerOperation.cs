/*
 * Refreshes the high roller manager as an asynchronous operation and also takes part in batched
 * requests. ShouldExecute and the batch contribution both follow the manager's Enabled flag.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.HighRollerRoom.Services;
using Solrivex.Network.Api.Batching.Dto;

namespace Solrivex.Features.HighRollerRoom.Initialization
{
    public class InitHighRollerOperation : AsyncOperationBase, IBatchSupport
    {
        private readonly IHighRollerManager _highRollerManager;

        public InitHighRollerOperation(IOperationContext context, IHighRollerManager highRollerManager) : base(context)
        {
            _highRollerManager = highRollerManager;
        }

        protected override Task InternalExecute()
        {
            return _highRollerManager.Refresh();
        }

        public bool ShouldExecute()
        {
            return _highRollerManager.Enabled;
        }

        public void UpdateBatchRequest(BatchRequest request)
        {
            // When the feature is disabled no command is added, so the batch asks for no high
            // roller config.
            if (ShouldExecute())
                request.CommandNames.Add("highroller.getHighRollerConfig");
        }
    }
}
