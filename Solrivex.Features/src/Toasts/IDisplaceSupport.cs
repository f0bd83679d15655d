/*
 * Answers, for another displace-aware toast, whether displacement between the two is allowed.
 */
namespace Solrivex.Features.Toasts
{
	public interface IDisplaceSupport
	{
		bool CanBeDisplaced(IDisplaceSupport toast);
	}
}
