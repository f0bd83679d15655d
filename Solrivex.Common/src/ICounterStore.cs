/*
 * Keeps a per-user counter that can be incremented and read.
 */
namespace Solrivex.Common
{
	public interface ICounterStore
	{
		void Increment(string userId);
		int GetCounter(string userId);
	}
}
