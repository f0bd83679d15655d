using System.Threading.Tasks;
using Solrivex.Common.Operations;

namespace Solrivex.Features.Shop.Services
{
    /// <summary>
    /// Restore subscription after account link
    /// </summary>
    public interface ISubscriptionRestore
    {
        /// <summary>
        /// Restore subscriptions after successful account link if needed
        /// </summary>
        /// <param name="context">The operation context</param>
        Task RestoreSubscriptions(IOperationContext context = null);
    }
}
