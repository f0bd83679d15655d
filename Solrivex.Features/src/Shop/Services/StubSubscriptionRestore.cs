/*
 * ISubscriptionRestore that restores nothing and completes at once, ignoring the context.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;

namespace Solrivex.Features.Shop.Services
{
    public class StubSubscriptionRestore : ISubscriptionRestore
    {
        public Task RestoreSubscriptions(IOperationContext context = null)
        {
            return Task.FromResult(true);
        }
    }
}
