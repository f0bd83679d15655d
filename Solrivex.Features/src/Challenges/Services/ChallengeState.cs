/*
 * Holds a client-side snapshot of challenge progress. FromConfig builds it from a server
 * ChallengeConfigDTO, and value equality allows two snapshots to be compared. ConfigExtensions
 * holds the DTO helpers that decide which task is active, whether tasks and challenges are
 * complete, and which reward or compensation a state refers to. FromConfig depends on
 * GetActiveTask and GetLastTask, and the equality check depends on GetReward.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Network.Api.Challenge.Dto;

namespace Solrivex.Features.Challenges.Services
{
    public class ChallengeState
    {
        public ChallengeState()
        {
        }
        /// <summary>
        /// activeTask is stored as CurrentTask. TaskCompleted, ChallengeCompleted and NoChallenge
        /// stay false unless set afterwards.
        /// </summary>
        public ChallengeState(bool rewardAvailable, double currentNumber, double totalNumber, bool fromSpin, TaskConfigDTO activeTask, TaskConfigDTO lastTask)
        {
            LastTask = lastTask;
            RewardAvailable = rewardAvailable;
            CurrentNumber = currentNumber;
            TotalNumber = totalNumber;
            CurrentTask = activeTask;
            FromSpin = fromSpin;
        }

        public ChallengeState(bool rewardAvailable, double currentNumber, double totalNumber, bool fromSpin, TaskConfigDTO activeTask)
            :this(rewardAvailable, currentNumber, totalNumber, fromSpin, activeTask, null)
        {
        }
        public bool FromSpin { get; set; }
        public bool RewardAvailable { get; set; }
        public double CurrentNumber { get; set; }
        public double TotalNumber { get; set; }
        public bool TaskCompleted { get; set; }
        public bool ChallengeCompleted { get; set; }
        public TaskConfigDTO CurrentTask { get; set; }
        public TaskConfigDTO LastTask { get; set; }
        public bool NoChallenge { get; set; }
        public double Multipler { get; set; }

        /// <summary>
        /// Covers three cases. A rewarded challenge gives no reward and 0/1. No incomplete task
        /// gives a reward available at 1/1 together with the last task. Otherwise the state mirrors
        /// the first incomplete task, for example tasks at 5/5 and 2/10 give 2/10. A null
        /// multiplier becomes 0. challengeConfig and its Tasks must be non-null. An empty task list
        /// on an unrewarded challenge makes Last() throw.
        /// </summary>
        public static ChallengeState FromConfig(ChallengeConfigDTO challengeConfig)
        {
        	if (challengeConfig.Rewarded)
			{
                return new ChallengeState(false, 0, 1, false, null) { Multipler = challengeConfig.Multiplier.GetValueOrDefault() };
            }

			var activeTask = challengeConfig.GetActiveTask();
			if (activeTask == null)
			{
                return new ChallengeState(true, 1, 1, false, null, challengeConfig.GetLastTask()) { Multipler = challengeConfig.Multiplier.GetValueOrDefault() };
            }
            return new ChallengeState(false, activeTask.CurrentNumberDouble, activeTask.TotalNumberDouble, false, activeTask) { Multipler = challengeConfig.Multiplier.GetValueOrDefault() };
        }

        /// <summary>
        /// Booleans and counters must match exactly. Multipler must match within 1e-7, and both
        /// tasks must be equal under TasksEqual.
        /// </summary>
        protected bool Equals(ChallengeState other)
        {
	        if (!(RewardAvailable == other.RewardAvailable && FromSpin == other.FromSpin
	              && CurrentNumber == other.CurrentNumber && TotalNumber == other.TotalNumber
	              && ChallengeCompleted == other.ChallengeCompleted && TaskCompleted == other.TaskCompleted
	              && NoChallenge == other.NoChallenge) || !(Math.Abs(Multipler - other.Multipler) < 0.0000001))
	        {
		        return false;
	        }

	        return TasksEqual(CurrentTask, other.CurrentTask) && TasksEqual(LastTask, other.LastTask);
        }

        private bool TasksEqual(TaskConfigDTO task1, TaskConfigDTO task2)
        {
	        if (task1 == null && task2 == null)
	        {
		        return true;
	        }
	        if (task1 == null || task2 == null)
	        {
		        return false;
	        }
	        // Tasks match by Id with rewards within 0.1. For example, rewards of 100 and 100.05
	        // match, while 100 and 100.2 do not.
	        return task1.Id == task2.Id && Math.Abs(task1.GetReward() - task2.GetReward()) < 0.1;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Requires the exact runtime type, so an instance of a derived class never equals a
            // plain ChallengeState.
            if (obj.GetType() != GetType()) return false;
            return Equals((ChallengeState) obj);
        }

        public override int GetHashCode()
        {
            // Combines fields with the multiply-by-397 and XOR pattern. unchecked makes overflow
            // wrap instead of throwing.
            unchecked
            {
                var hashCode = RewardAvailable.GetHashCode();
                hashCode = (hashCode * 397) ^ CurrentNumber.GetHashCode();
                hashCode = (hashCode * 397) ^ TotalNumber.GetHashCode();
                hashCode = (hashCode * 397) ^ ChallengeCompleted.GetHashCode();
                hashCode = (hashCode * 397) ^ TaskCompleted.GetHashCode();
                hashCode = (hashCode * 397) ^ Multipler.GetHashCode();
	            hashCode = (hashCode * 397) ^ FromSpin.GetHashCode();
                hashCode = (hashCode * 397) ^ (CurrentTask != null ? CurrentTask.GetHashCode() : 0);
                return hashCode;
            }
        }


    }

    public static class ConfigExtensions
    {
        public static bool IsCompleted(this TaskConfigDTO task)
        {
            // Counts as complete once progress reaches or passes the total. For example, 10/10 and
            // 12/10 are complete, and so is 0/0.
            return task.CurrentNumberDouble >= task.TotalNumberDouble;
        }
        public static bool IsRewarded(this TaskConfigDTO task)
        {
            // A null Rewarded flag reads as false, and an incomplete task is never counted as
            // rewarded.
            return task.IsCompleted() && task.Rewarded.GetValueOrDefault();
        }
        public static double GetReward(this TaskConfigDTO task)
        {
            return task.Reward.GetValueOrDefault();
        }

        public static string GetShortDescription(this TaskConfigDTO task)
        {
            return task.ShortDescription ?? "";
        }

        public static bool IsCompleted(this ChallengeConfigDTO challenge)
        {
            // Needs exactly four tasks, all rewarded. For example, a challenge with three rewarded
            // tasks is not complete, and neither is one with five.
            return challenge.Tasks.Count == 4 && challenge.Tasks.All(t=>t.IsRewarded()) && challenge.GetActiveTask() == null;
        }

        public static TaskConfigDTO GetActiveTask(this ChallengeConfigDTO challenge)
        {
            // Takes the first incomplete task in list order, whatever the state of the tasks after
            // it. Returns null when every task is complete.
            return challenge.Tasks.FirstOrDefault(t => !t.IsCompleted());
        }

        public static TaskConfigDTO GetLastTask(this ChallengeConfigDTO challenge)
        {
            return challenge.Tasks.Last();
        }

        public static double GetReward(this ChallengeState challengeState)
        {
            // Falls back from CurrentTask to LastTask and then to 0. This matches the states
            // FromConfig builds, where only one of the two tasks is set.
            if (challengeState.CurrentTask != null)
            {
                return challengeState.CurrentTask.GetReward();
            }
            if (challengeState.LastTask != null)
            {
                return challengeState.LastTask.GetReward();
            }
            return 0;
        }

        public static Solrivex.Network.Api.Common.Dto.CompensationDTO GetCompensation(this ChallengeState challengeState)
        {
            if (challengeState.CurrentTask != null)
            {
                return challengeState.CurrentTask.CompletionCompensations;
            }
            if (challengeState.LastTask != null)
            {
                return challengeState.LastTask.CompletionCompensations;
            }
            return null;
        }

        /// <summary>
        /// Later entries with a repeated key overwrite earlier ones. A null list or a null key
        /// throws.
        /// </summary>
        public static IDictionary<string, string> AsDict(this List<Solrivex.Network.Api.Common.Dto.KeyValueActionParam_String> pars)
        {
            var dict = new Dictionary<string, string>();
            foreach (var par in pars)
            {
                dict[par.Key] = par.Value;
            }
            return dict;
        }
    }
}
