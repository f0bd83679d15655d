/*
 * Exposes a single call that resets the contest tracker.
 */
namespace Solrivex.Features.Contests.Interfaces
{
	public interface IContestWatcher
	{
		void ResetContestTracker();
	}
}
