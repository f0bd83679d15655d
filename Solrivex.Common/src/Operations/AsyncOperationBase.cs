/*
 * Base for asynchronous operations whose Execute returns the subclass's InternalExecute task
 * directly, adding no wrapping or error handling.
 */
using Solrivex.Common.ExecutionWrappers;
using System.Threading.Tasks;

namespace Solrivex.Common.Operations
{
	public abstract class AsyncOperationBase : OperationBase
	{
		protected AsyncOperationBase(IOperationContext context) : base(context)
		{
		}

		protected abstract Task InternalExecute();

		public override Task Execute()
		{
			return InternalExecute();
		}
	}
}
