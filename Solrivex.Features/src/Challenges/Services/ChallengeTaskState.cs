/*
 * Remembers, per task id, the progress the player last saw on screen, so later progress can be
 * compared with it.
 */
using System.Collections.Generic;

namespace Solrivex.Features.Challenges.Services
{
	public class TaskDisplayState
	{
		public TaskDisplayState(double lastSeenProgress)
		{
			LastSeenProgress = lastSeenProgress;
		}

		public double LastSeenProgress { get; set; }
	}

	public class ChallengeDisplayState
	{
		public ChallengeDisplayState()
		{
			DisplayedTasks = new Dictionary<long, TaskDisplayState>();
		}

		public IDictionary<long, TaskDisplayState> DisplayedTasks { get; private set; }

		public void Reset(Challenge challenge)
		{
			// Locks on the dictionary itself, so other code that touches DisplayedTasks must take
			// the same lock. A null challenge, config or task list leaves the map empty.
			lock (DisplayedTasks)
			{
				DisplayedTasks.Clear();
				if (challenge != null && challenge.Info != null && challenge.Info.Tasks != null)
				{
					foreach (var task in challenge.Info.Tasks)
					{
						DisplayedTasks[task.Id] = new TaskDisplayState(task.CurrentNumberDouble);
					}
				}
			}
		}
	}
}
