/*
 * Asynchronously fetches a product by id, marked as a subscription or not.
 */
using System.Threading.Tasks;

namespace Solrivex.Common
{
	public interface IProductStore
	{
		Task<IProduct> GetProductAsync(string productId, bool isSubscription);
	}
}
