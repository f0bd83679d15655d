/*
 * Base for operations that can join a batch request: each one adds its BatchCommandName to the
 * request's command list unless ShouldExecute, which subclasses can override, returns false.
 */
using Solrivex.Network.Api.Batching.Dto;
using Solrivex.Common.Operations;

namespace Solrivex.Common.Services
{
    public abstract class BatchOperationBase : AsyncOperationBase, IBatchSupport
    {
        public abstract string BatchCommandName { get; }

        protected BatchOperationBase(IOperationContext context) : base(context)
        {
        }

        public void UpdateBatchRequest(BatchRequest request)
        {
            if (ShouldExecute())
            {
                request.CommandNames.Add(BatchCommandName);
            }
        }

        public virtual bool ShouldExecute() => true;
    }
}
