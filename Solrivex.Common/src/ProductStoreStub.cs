/*
 * An IProductStore that never finds a product: every lookup completes at once with null.
 */
using System.Threading.Tasks;

namespace Solrivex.Common
{
    public class ProductStoreStub : IProductStore
    {
        public Task<IProduct> GetProductAsync(string productId, bool isSubscription)
        {
            return Task.FromResult<IProduct>(null);
        }
    }
}
