/*
 * Carries one running contest's info as the payload of a contest event.
 */
namespace Solrivex.Features.Contests.Services
{
	public class ContestEventArgs
	{
		public RunningContestInfo ContestInfo { get; private set; }

		public ContestEventArgs(RunningContestInfo contestInfo)
		{
			ContestInfo = contestInfo;
		}
	}
}
