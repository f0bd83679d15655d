using System.Collections.Generic;
using System.Threading.Tasks;

namespace Solrivex.Common.Payments.PriceFormatting
{
    /// <summary>
    /// In-memory cache of store products keyed by provider product id.
    /// </summary>
    public interface IProductCache
    {
        /// <summary>
        /// Get product, and add it to local collection product remains in memory cache.
        /// </summary>
        Task<IProduct> CacheProduct(bool isSubscription, string providerProductId);

        /// <summary>
        /// Batch form of CacheProduct; subscription products must be requested with isSubscription
        /// set.
        /// </summary>
        Task<List<IProduct>> CacheProducts(bool isSubscription, IEnumerable<string> providerProductIds);

        /// <summary>
        /// Try to get added earlier cached product.
        /// </summary>
        IProduct GetCachedProduct(string providerProductId);
    }
}
