/*
 * Shows the something-went-wrong message asynchronously for the given operation context.
 */
using Solrivex.Common.Operations;
using System.Threading.Tasks;

namespace Solrivex.Features.SomethingWentWrong
{
	public interface ISomethingWentWrongHandler
    {
        Task ShowSomethingWentWrong(IOperationContext context);
    }
}
