/*
 * Base for an operation made of child operations. Subclasses build the child list once through
 * InitOperations, and each batch request update goes to every child that supports batching.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Network.Api.Batching.Dto;

namespace Solrivex.Features.Login.Initialization
{
	public abstract class CompositeBatchSupportOperation : AsyncOperationBase, IBatchSupport
	{
		private List<IOperation> _operations;

		protected CompositeBatchSupportOperation(IOperationContext context) : base(context)
		{
		}

		public void UpdateBatchRequest(BatchRequest request)
		{
			foreach (IBatchSupport operation in GetOperations().OfType<IBatchSupport>())
			{
				operation.UpdateBatchRequest(request);
			}
		}

		protected List<IOperation> GetOperations()
		{
			// Building the list under the lock means concurrent first calls run InitOperations
			// once; if InitOperations throws, _operations stays null and the next call tries
			// again.
			lock (this)
			{
				if (_operations != null)
				{
					return _operations;
				}
				_operations = InitOperations();
			}
			return _operations;
		}

		protected abstract List<IOperation> InitOperations();
	}
}
