/*
 * Contract for PuzzleHl state and actions: enabled and bundle readiness, the current map, the
 * timer and chip count, tooltip flags, tutorial steps, daily chip collection, puzzle progress and
 * starting the next cycle.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Network.Api.Puzzle.Dto;

namespace Solrivex.FeaturePlugins.PuzzleHl.Services
{
	public interface IPuzzleHlService
	{
		bool Enabled { get; }
		bool IsResourceBundleReady { get; }
		PuzzleStateDTO State { get; }
		PuzzleMapDTO CurrentMap { get; }
		TimeSpan TimeToEnd { get; }
		int ChipCount { get; }
		double Qb { get; }
		bool NeedToShowMultiplierTooltip { get; }
		bool NeedToShowOnePieceLeftTooltip { get; }
		int NextStepMultiplier { get; }
		bool FeatureEnabled { get; }
		event Action InfoUpdated;
		event Action<int> ChipReceived;

		/// <summary>
		/// stepName defaults to null, so this can be called without naming a step.
		/// </summary>
		bool IsTutorialNeeded(string stepName = null);

		Task SetTutorialCompleted(string stepName);

		Task Refresh();

		Task<string> CollectDailyChips();

		Task<PuzzleProgressResultDTO> Progress(int puzzleId);
		Task StartNextCycle();

		bool ProcessNewChips(string chipType, int amount);

		void InitMultiplierTooltip(bool force);
		void InitOnePieceLeftTooltip(bool force);
	}
}
