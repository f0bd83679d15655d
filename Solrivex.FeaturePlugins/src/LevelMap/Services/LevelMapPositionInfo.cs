/*
 * Snapshot of the user's place on the level map: current level, the big steps on either side with
 * progress between them, the next big step's data and the active challenge. Only ChallengeProgress
 * has a setter, so it is the one value that can change after construction.
 */
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.LevelMap.Dto;

namespace Solrivex.FeaturePlugins.LevelMap.Services
{
	public class LevelMapPositionInfo
	{
		public int UserLevel { get; }
		public int LastBigStepLevel { get; }
		public int NextBigStepLevel { get; }
		public double BigStepsProgress { get; }
		public LevelMapStepDTO NextBigStep { get; }
		public LevelMapChallengeDTO ActiveChallenge { get; }
		public double ChallengeProgress { get; set; }

		public LevelMapPositionInfo(int userLevel,
			int lastBigStepLevel,
			int nextBigStepLevel,
			double bigStepsProgress,
			LevelMapStepDTO nextBigStep,
			LevelMapChallengeDTO activeChallenge,
			double challengeProgress)
		{
			UserLevel = userLevel;
			LastBigStepLevel = lastBigStepLevel;
			NextBigStepLevel = nextBigStepLevel;
			BigStepsProgress = bigStepsProgress;
			NextBigStep = nextBigStep;
			ActiveChallenge = activeChallenge;
			ChallengeProgress = challengeProgress;
		}
	}
}
