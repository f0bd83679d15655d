/*
 * Supplies the symbol for each reel position as the reels are enumerated. GetNext checks three
 * sources in order: a win symbol stored for that reel and enumeration index, then the rewritten
 * feature strip if the reel is marked as a feature reel, then the spun strip, where linked reels
 * may share one offset. SetMappedWinIndex records where a win symbol must land and then asks the
 * reels replacer to rebuild that reel's feature strip. The replacer reads this object back through
 * SavedWinIndex and the reel getters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game108
{
	public class Game108IconEnumerator : IIconEnumerator
	{
		protected IList<IList<int>> _initialReels;
		protected IList<IList<int>> _spinedReels;
		protected IList<int> _featureReel;
		protected IList<IList<int>> _featureReels;
		protected List<int> _currentFeatureReelIndex = new List<int>();
		protected List<int> _nextFeatureReelIndex = new List<int>();
		/// <summary>
		/// WinTapes[reel][line] holds the symbol forced onto a line, and MappedWinIndex[reel][line]
		/// holds the enumeration index where that symbol must appear.
		/// </summary>
		protected int[][] WinTapes;
		protected uint[][] MappedWinIndex;
		/// <summary>
		/// Marks which MappedWinIndex slots were written, because an unwritten slot reads as 0 and
		/// 0 is also a valid enumeration index.
		/// </summary>
		private bool[][] _mappedWinIndexSet;
		protected uint ReelCount;
		protected uint LineCount;

		/// <summary>
		/// Each key is a group of reels that share one strip offset. List keys compare by
		/// reference, so lookups reuse the key taken from the dictionary itself.
		/// </summary>
		public Dictionary<List<int>, int?> ReelsSubstitution { get; set; }

		private Game108ReelsReplacerComponent _reelsReplacer;

		/// <summary>
		/// Returns an empty list when the field has been set to null.
		/// </summary>
		protected List<int> NextFeatureReelIndex => _nextFeatureReelIndex ?? new List<int>();

		public bool IsStopping { get; set; }

		public uint[][] SavedWinIndex => MappedWinIndex;

		public IList<IList<int>> FeatureReels => _featureReels;

		public Game108IconEnumerator(uint reelCount, uint lineCount, Game108ReelsReplacerComponent reelsReplacer)
		{
			_reelsReplacer = reelsReplacer;
			ReelCount = reelCount;
			LineCount = lineCount;
			WinTapes = new int[reelCount][];
			MappedWinIndex = new uint[reelCount][];
			_mappedWinIndexSet = new bool[reelCount][];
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
			return (int[][]) _spinedReels;
		}
		
		public int[][] GetFeatureReels()
		{
			return (int[][]) _featureReels;
		}
		
		public void ClearFeatureReels()
		{
			if (_featureReels != null)
			{
				_featureReels = null;
			}
		}

		/// <summary>
		/// Returns 0 when no spun reels are set. Otherwise it wraps the enumeration index onto
		/// whichever strip it reads.
		/// </summary>
		public virtual int GetNext(int reelIndex, uint entityEnumerationIndex)
		{
			if (_spinedReels.Count <= 0)
			{
				return 0;
			}
			
			// Finds the line whose mapped index equals this enumeration index. Only slots flagged
			// in _mappedWinIndexSet count.
			int winTapesIndex = -1;
			if (MappedWinIndex[reelIndex] != null && _mappedWinIndexSet[reelIndex] != null)
			{
				for (int i = 0; i < MappedWinIndex[reelIndex].Length; i++)
				{
					if (_mappedWinIndexSet[reelIndex][i] && MappedWinIndex[reelIndex][i] == entityEnumerationIndex)
					{
						winTapesIndex = i;
						break;
					}
				}
			}
			if (winTapesIndex != -1)
			{
				return WinTapes[reelIndex][winTapesIndex];
			}
			
			// Reels added by the replacer read from their rewritten copy, which takes priority
			// over spun reels and substitution.
			if (_currentFeatureReelIndex.Any(ri => reelIndex == ri))
			{
				// Wraps onto the strip, for example index 25 on a 20-symbol strip gives position
				// 5.
				var over = (int)(entityEnumerationIndex % (ulong)_featureReels[reelIndex].Count);
				return _featureReels[reelIndex][over];
			}
			int offset = (int)(entityEnumerationIndex % _spinedReels[reelIndex].Count);
			
			// calculate substitutions
			if (reelIndex < _spinedReels.Count)
			{
				if (ReelsSubstitution.Any() && ReelsSubstitution.Any(x => x.Key.Contains(reelIndex)))
				{
					var k = ReelsSubstitution.FirstOrDefault(x => x.Key.Contains(reelIndex)).Key;
					
					// The lowest reel in the group stores its offset, and the other reels reuse it
					// and read the lowest reel's strip, so the whole group shows the same symbols.
					// Example: group {1,2,3}, reel 1 at offset 7 stores 7, and reel 2 then returns
					// _spinedReels[1][7]. If a non-first reel comes before any offset is stored,
					// it keeps its own offset but still reads the first reel's strip.
					int firstReel = k.Min();
					if (reelIndex == firstReel)
					{
						ReelsSubstitution[k] = offset;
					}
					else
					{
						offset = ReelsSubstitution[k] ?? offset;
					}

					reelIndex = firstReel;
				}		
				return _spinedReels[reelIndex][offset];
			}
			return 0;
		}
		
		public void SetFeatureReel(IList<int> featureReel)
		{
			_featureReel = featureReel;
		}

		public void SetFeatureReels(IList<IList<int>> featureReel)
		{
			_featureReels = featureReel;
		}

		public void SetCurrentFeatureReelIndex(List<int> currentFeatureReelIndex)
		{
			_currentFeatureReelIndex = currentFeatureReelIndex;
		}

		public void AddCurrentFeatureReelIndex(int currentFeatureReelIndex)
		{
			if (_currentFeatureReelIndex != null && !_currentFeatureReelIndex.Contains(currentFeatureReelIndex))
			{
				_currentFeatureReelIndex.Add(currentFeatureReelIndex);
			}
		}

		public void SetNextFeatureReelIndex(List<int> nextFeatureReelIndex)
		{
			_nextFeatureReelIndex = nextFeatureReelIndex;
		}

		/// <summary>
		/// Uses the enumeration index directly as the strip position without wrapping, and returns
		/// -1 for a reel beyond the initial set.
		/// </summary>
		public virtual int GetInitial(int reelIndex, uint entityEnumerationIndex)
		{
			int index = (int)entityEnumerationIndex;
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
		/// Row arrays are allocated on first use, with LineCount entries.
		/// </summary>
		public virtual void SetMappedWinIndex(int reel, int line, uint enumerationId)
		{
			if (MappedWinIndex[reel] == null)
				MappedWinIndex[reel] = new uint[LineCount];
			if (_mappedWinIndexSet[reel] == null)
				_mappedWinIndexSet[reel] = new bool[LineCount];
			MappedWinIndex[reel][line] = enumerationId;
			_mappedWinIndexSet[reel][line] = true;
			// ReplaceReels runs first and installs its result as the feature reels, so
			// ReplaceNudgeReels then copies and extends that result rather than the spun strip.
			_reelsReplacer.ReplaceReels(reel, line);
			_reelsReplacer.ReplaceNudgeReels(reel, line);
		}

		/// <summary>
		/// Stores the symbol for one reel and line, while SetWinTapes replaces a whole reel row at
		/// once.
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
