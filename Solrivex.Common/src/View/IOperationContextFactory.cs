/*
 * Creates an operation context asynchronously; showSpinner defaults to true when omitted.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;

namespace Solrivex.Common.View
{
	public interface IOperationContextFactory
	{
		Task<IOperationContext> CreateOperationContext(bool showSpinner = true);
	}
}
