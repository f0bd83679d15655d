/*
 * Per-user login counters plus a total count.
 */
namespace Solrivex.Common
{
	public interface ILoginCounterStore
	{
		int GetCounter(string userId);
		void Increment(string userId);
		int GetTotal();
	}
}
