/*
 * Supplies icon ids per reel for the initial and spun layouts and records win tapes, win indices
 * and feature reels for the current spin.
 */
using System.Collections.Generic;

namespace ReelEngine.GameComponents
{
	public interface IIconEnumerator
	{
		void SetInitialReels(IList<IList<int>> initialReels);
		void SetSpinedReels(IList<IList<int>> spinedReels);
		int[][] GetSpinedReels();
		int GetNext(int reelIndex, uint entityEnumerationIndex);
		int GetInitial(int reelIndex, uint entityEnumerationIndex);
		void SetWinTapes(int reel, IEnumerable<int> tapes);
		void SetMappedWinIndex(int reel, int line, uint enumerationId);
		void SetWinIndex(int reel, int line, int winIndex);
		uint[][] GetMappedWinIndex();
		void SetFeatureReel(IList<int> featureReel);
		void SetCurrentFeatureReelIndex(List<int> currentFeatureReelIndex);
		void SetNextFeatureReelIndex(List<int> nextFeatureReelIndex);
		/// <summary>
		/// StopActionWithDelay treats each key as a list of reel indices and, when any entry
		/// exists, slows those reels before stopping.
		/// </summary>
		Dictionary<List<int>, int?> ReelsSubstitution { get; set; }
		bool IsStopping { get; set; }
	}
}
