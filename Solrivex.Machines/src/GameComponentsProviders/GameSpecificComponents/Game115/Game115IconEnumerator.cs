/*
 * Supplies the symbol id shown at each enumerated position of a reel for Game115, layering win
 * tapes, feature reels, linked reel groups and a forced-symbol rule over the spun reel strips.
 * GetNext is the single lookup and reads the state the other members set up. SetWinTapes clears
 * the per-reel record of forced positions before the base class stores new tapes, so forcing
 * starts fresh for each set of tapes. Besides ReelsSubstitution, _replacedScatterIcons is the only
 * state GetNext writes, and it keeps forced positions stable across repeated lookups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MetroLog;
using Pulse;
using Pulse.Scene;
using Pulse.Content;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Fsm;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.Common;
using Solrivex.Common.Services;
using Autofac;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game115
{
	public class Game115IconEnumerator : IconEnumerator
	{
		private readonly int[] _replaceFrozenWildWith;

		protected IList<IList<uint>> _replacedScatterIcons { get; set; }

		private Random _random = new Random();

		public Game115IconEnumerator(uint reelCount, uint lineCount, int[] replaceFrozenWildWith) : base(reelCount, lineCount)
		{
			_replaceFrozenWildWith = replaceFrozenWildWith;

			// One list per reel, indexed by reel number, holding the enumeration indexes that
			// GetNext has forced to return 6.
			_replacedScatterIcons = new List<IList<uint>>((int)reelCount);
			for (var i = 0; i < reelCount; i++)
				_replacedScatterIcons.Add(new List<uint>());
		}

		public override int GetNext(int reelIndex, uint entityEnumerationIndex)
		{
			if (_spinedReels.Count <= 0)
				return 0;

			var winTapePosition = -1;
			// A win tape entry takes priority: MappedWinIndex maps the reel's enumeration indexes
			// to win tape positions, and a match returns that tape value directly.
			if (MappedWinIndex[reelIndex] != null)
				winTapePosition = Array.FindIndex(MappedWinIndex[reelIndex], arg => arg == entityEnumerationIndex);

			if (winTapePosition != -1)
			{
				return WinTapes[reelIndex][winTapePosition];
			}
			int index;
			if (_currentFeatureReelIndex.Any(ri => reelIndex == ri))
			{
				// Feature reels share one strip and wrap by modulo, e.g. enumeration index 25 on a
				// 20-symbol strip reads entry 5.
				index = (int)(entityEnumerationIndex % _featureReel.Count);
				return _featureReel[index];
			}

			index = (int)(entityEnumerationIndex % _spinedReels[reelIndex].Count);

			if (reelIndex < _spinedReels.Count)
			{
				// Reels grouped under one ReelsSubstitution key show the same strip slice: the
				// lowest reel of the group stores its index, the others reuse that index (or their
				// own when none is stored), and reading then switches to the lowest reel's strip.
				// The lowest reel must be enumerated first for the others to follow it.
				if (ReelsSubstitution.Any() && ReelsSubstitution.Any(x => x.Key.Contains(reelIndex)))
				{
					var substitution = ReelsSubstitution.FirstOrDefault(x => x.Key.Contains(reelIndex));

					var firstReelInSubstitution = substitution.Key.Min();
					if (reelIndex == firstReelInSubstitution)
					{
						ReelsSubstitution[substitution.Key] = index;
					}
					else
					{
						index = ReelsSubstitution[substitution.Key] ?? index;
					}

					reelIndex = firstReelInSubstitution;
				}

				if (WinTapes?[reelIndex] != null && _spinedReels[reelIndex][index] != 1)
				{
					// Counts win tape entries equal to 1 or above 30. With one such entry,
					// requiredPositions is 2 and the first two distinct enumeration indexes whose
					// spun symbol is not 1 return 6. A count of 0 or 3 forces nothing, and above 3
					// the negative requirement admits no new index.
					var currentReelPositions = WinTapes[reelIndex].Count(arg => arg == 1 || arg > 30);
					var requiredPositions = 3 - currentReelPositions;

					if (currentReelPositions > 0 && requiredPositions != 0)
					{
						// Indexes already forced keep returning 6 on later calls, so the choice
						// does not drift while the reel is redrawn.
						var isReplaced = _replacedScatterIcons[reelIndex].Contains(entityEnumerationIndex);
						if (isReplaced || _replacedScatterIcons[reelIndex].Count < requiredPositions)
						{
							if (!isReplaced)
								_replacedScatterIcons[reelIndex].Add(entityEnumerationIndex);
							return 6;
						}
					}
				}

				return _spinedReels[reelIndex][index];
			}
			return 0;

		}

		public override void SetInitialReels(IList<IList<int>> initialReels)
		{
			_initialReels = initialReels;
		}
		public override void SetWinTapes(int reel, IEnumerable<int> tapes)
		{
			// Clearing first means forced positions are picked again against the new tapes.
			_replacedScatterIcons[reel].Clear();
			base.SetWinTapes(reel, tapes);
		}
    }
}
