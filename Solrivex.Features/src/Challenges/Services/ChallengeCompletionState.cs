/*
 * Builds a completion snapshot from a challenge config by picking out the tasks whose progress has
 * reached their total.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Network.Api.Challenge.Dto;

namespace Solrivex.Features.Challenges.Services
{
	internal class ChallengeCompletionState
	{
		public ChallengeCompletionState()
		{
			CompletedTasks = new List<long>();
		}

		public static ChallengeCompletionState FromConfig(ChallengeConfigDTO config)
		{
			var state = new ChallengeCompletionState();
			var tasks = config.Tasks.ToList();
			// A task counts as done once its current number is at least its total, so overshooting
			// also counts.
			state.CompletedTasks = tasks.Where(t => t.CurrentNumberDouble >= t.TotalNumberDouble).Select(t => t.Id).ToList();

			// A null TotalTaskCount compares as 0. With tasks 1 and 2 done and a total of 2, the
			// challenge is completed; if only task 1 is done, it is not.
			state.IsCompleted = state.CompletedTasks.Count == config.TotalTaskCount.GetValueOrDefault();
			return state;
		}

		public bool IsCompleted { get; private set; }
		public List<long> CompletedTasks { get; private set; }
	}
}
