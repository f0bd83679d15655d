/*
 * Holds one challenge's config together with the local time its remaining duration was last
 * reported, so that the end time can be worked out later. The constructor indexes the config's
 * tasks by id, and UpdateTime replaces both halves of that pair together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Network.Api.Challenge.Dto;

namespace Solrivex.Features.Challenges.Services
{
	public class Challenge
	{
		private DateTime _updateTime;
		
		public Challenge(ChallengeConfigDTO info, DateTime updateTime)
		{
			Info = info;
			_updateTime = updateTime;

			if (Info != null)
			{
				Tasks = Info.Tasks.ToDictionary(t => t.Id, t => t);
			}
			else
			{
				Tasks = new Dictionary<long, TaskConfigDTO>();
			}
		}

		public ChallengeConfigDTO Info { get; private set; }

		public Dictionary<long, TaskConfigDTO> Tasks { get; private set; }

		public DateTime GetEndTime()
		{
			// TimeToEnd counts milliseconds from _updateTime. For example, 60000 reported at
			// 12:00:00 gives 12:01:00, and a null value gives _updateTime itself.
			return _updateTime.AddMilliseconds(Info.TimeToEnd.GetValueOrDefault());
		}

		public void UpdateTime(DateTime now, long timeToEnd)
		{
			_updateTime = now;
			Info.TimeToEnd = timeToEnd;
		}
	}
}
