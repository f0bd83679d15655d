/*
 * Wraps contest details with the time they were received, so remaining time is measured from that
 * moment.
 */
using System;
using Solrivex.Network.Api.Contests.Dto;

namespace Solrivex.Features.Contests.Services
{
	public class RunningContestInfo
	{
		private readonly TimeSpan _duration;

		public DateTime UpdateTime { get; private set; }

		public DetailedContestInfoDTO Info { get; private set; }

		public RunningContestInfo(DateTime updateTime, DetailedContestInfoDTO contestInfo)
		{
			UpdateTime = updateTime;
			Info = contestInfo;
			// Full contest length in milliseconds, from start to end.
			_duration = TimeSpan.FromMilliseconds(Info.ContestEnd - Info.ContestStart);
		}

		public long Id => Info.Id;

		public TimeSpan LeftTime => EndTime - DateTime.Now;

		/// <summary>
		/// Throws when Machines is empty.
		/// </summary>
		public string MainMachineId => Info.Machines[0];

		public TimeSpan Duration => _duration;

		/// <summary>
		/// An update time plus 90000 ms to end gives an end 90 s later; LeftTime goes negative
		/// after that.
		/// </summary>
		public DateTime EndTime => UpdateTime.AddMilliseconds(Info.TimeMsToEnd);
	}
}
