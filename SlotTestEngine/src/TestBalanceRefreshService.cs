/*
 * Lets callers await a balance refresh that finishes at once and changes nothing.
 */
using System.Threading.Tasks;
using Solrivex.Common.Services;

namespace SlotTestEngine
{
	internal class TestBalanceRefreshService : IBalanceRefreshService
	{
		public Task RefreshBalance()
		{
			return Task.FromResult(0);
		}
	}
}
