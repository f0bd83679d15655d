/*
 * Supplies the icon id for each reel position during a spin. GetNext tries three sources in order.
 * A position registered through SetMappedWinIndex returns its win tape entry. A reel listed in the
 * current feature reel index reads the feature reel. Any other reel reads its spun strip, wrapping
 * around the end, and reels grouped in ReelsSubstitution share the position chosen by the group's
 * lowest reel. GetNext also records per reel whether ids 1 or 14 were read, and hides them as 6
 * while IsStopping. The reel setters must run before GetNext or GetInitial, since those fields
 * start null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ReelEngine.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game105
{
	public class Game105IconEnumerator : IIconEnumerator
	{
		protected IList<IList<int>> _initialReels; 
		protected IList<IList<int>> _spinedReels;
		protected IList<int> _featureReel;
		protected List<int> _currentFeatureReelIndex = new List<int>();

		/// <summary>
		/// Indexed by reel, so it covers six reels. Within a substitution group only the lowest
		/// reel's entry is written, because reelIndex is replaced before the write.
		/// </summary>
		public List<bool> PreviousScatter = new List<bool> { false, false, false, false, false, false };
		/// <summary>
		/// Each key is a group of reels, matched by list reference. The value is the position last
		/// picked by the group's lowest reel, and it stays null until that reel is read.
		/// </summary>
		public Dictionary<List<int>, int?> ReelsSubstitution { get; set; }

		protected int[][] WinTapes;
		protected uint[][] MappedWinIndex;

		protected uint ReelCount;
		protected uint LineCount;

		/// <summary>
		/// A null field yields a fresh empty list that is not stored.
		/// </summary>
		protected List<int> NextFeatureReelIndex {
			get {
				if(_nextFeatureReelIndex == null) {
					return new List<int>();
				}
				return _nextFeatureReelIndex;
			}
		}

		protected List<int> _nextFeatureReelIndex = new List<int>();

		public bool IsStopping { get; set; }

		public Game105IconEnumerator(uint reelCount, uint lineCount)
		{
			ReelCount = reelCount;
			LineCount = lineCount;
			WinTapes = new int[reelCount][];
			MappedWinIndex = new uint[reelCount][];
			ReelsSubstitution = new Dictionary<List<int>, int?>();
		}
		
		public virtual void SetInitialReels(IList<IList<int>> initialReels)
		{
			_initialReels = initialReels;
		}

		public void SetSpinedReels(IList<IList<int>> spinedReels)
		{
			_spinedReels = spinedReels;
		}

		public int[][] GetSpinedReels()
		{
			return (int[][])_spinedReels;
		}

		public virtual int GetNext(int reelIndex, uint entityEnumerationIndex)
		{
			if (_spinedReels.Count <= 0)
			{
				return 0;
			}

			// Example: MappedWinIndex[2] = {7, 9, 4} and index 9 give m = 1, so GetNext returns
			// WinTapes[2][1].
			var m =  - 1;
			if (MappedWinIndex[reelIndex] != null)
				 m = Array.FindIndex(MappedWinIndex[reelIndex], arg => arg == entityEnumerationIndex);

			if (m != - 1)
			{
				return WinTapes[reelIndex][m];
			}

			if (_currentFeatureReelIndex.Any(ri => reelIndex == ri))
			{
				// Wraps cyclically: with a 20-icon feature reel, index 45 reads entry 5.
				var featureRealLength = (int)(entityEnumerationIndex % _featureReel.Count);
				return _featureReel[featureRealLength];
			}

			var realLength = (int)(entityEnumerationIndex % _spinedReels[reelIndex].Count);

			if (reelIndex < _spinedReels.Count)
			{
				// Example: group {2, 3}. Reel 2 at wrapped position 13 stores 13. Reel 3 then
				// reuses 13 and reads reel 2's strip. If reel 3 is read before reel 2 has stored a
				// value, it keeps its own position.
				if (ReelsSubstitution.Any() &&
					ReelsSubstitution.Any(x => x.Key.Contains(reelIndex)))
				{
					List<int> reseles = ReelsSubstitution.FirstOrDefault(x => x.Key.Contains(reelIndex)).Key;
					int minRelleVal = reseles.Min();

					if(reelIndex == minRelleVal) {
						ReelsSubstitution[reseles] = realLength;
					} else {
						realLength = ReelsSubstitution[reseles] ?? realLength;
					}

					reelIndex = minRelleVal;
				}


				if (_spinedReels[reelIndex][realLength] == 1 || _spinedReels[reelIndex][realLength] == 14)
				{
					PreviousScatter[reelIndex] = true;
				}
				else
				{
					PreviousScatter[reelIndex] = false;
				}


				// The flag is only read here. Ids 1 and 14 still set PreviousScatter above before
				// 6 is returned.
				if (IsStopping)
				{

					if(_spinedReels[reelIndex][realLength] == 1 || _spinedReels[reelIndex][realLength] == 14) {
						return 6;
					}

				}

				return _spinedReels[reelIndex][realLength];
			}
			return 0;

		}

		public void SetFeatureReel(IList<int> featureReel)
		{
			_featureReel = featureReel;
		}

		public void SetCurrentFeatureReelIndex(List<int> currentFeatureReelIndex)
		{
			_currentFeatureReelIndex = currentFeatureReelIndex;
		}

		public void SetNextFeatureReelIndex(List<int> nextFeatureReelIndex)
		{
			_nextFeatureReelIndex = nextFeatureReelIndex;
		}


		/// <summary>
		/// Unlike GetNext, the index is used as is, with no wrapping. A reel past the initial reels
		/// returns -1.
		/// </summary>
		public virtual int GetInitial(int reelIndex, uint entityEnumerationIndex)
		{
			var index = (int)entityEnumerationIndex;
			if (reelIndex < _initialReels.Count)
			{
				return _initialReels[reelIndex][index];
			}

			return -1;
		}

		public virtual void SetWinTapes(int reel, IEnumerable<int> tapes)
		{
			WinTapes[reel] = tapes.ToArray();
		}

		/// <summary>
		/// The row is created on first use with LineCount slots and then filled one line at a time.
		/// </summary>
		public virtual void SetMappedWinIndex(int reel, int line, uint enumerationId)
		{
			if(MappedWinIndex[reel] == null)
				MappedWinIndex[reel] = new uint[LineCount];
			MappedWinIndex[reel][line] = enumerationId;
		}

		/// <summary>
		/// Fills single lines, while SetWinTapes replaces the whole row for a reel.
		/// </summary>
		public void SetWinIndex(int reel, int line, int winIndex)
		{
			if (WinTapes[reel] == null)
				WinTapes[reel] = new int[LineCount];
			WinTapes[reel][line] = winIndex;
		}

		public uint[][] GetMappedWinIndex()
		{
			return MappedWinIndex;
		}

	}
}
