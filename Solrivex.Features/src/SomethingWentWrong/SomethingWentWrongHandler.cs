/*
 * Shows the generic error popup as a child operation of the given context and completes when that
 * operation's task does.
 */
using System.Threading.Tasks;

namespace Solrivex.Features.SomethingWentWrong
{
    public class SomethingWentWrongHandler : ISomethingWentWrongHandler
    {
        public async Task ShowSomethingWentWrong(Solrivex.Common.Operations.IOperationContext context)
        {
            await context.StartChildOperation<UI.SomethingWentWrongOperation>().ConfigureAwait(false);
        }
    }
}
