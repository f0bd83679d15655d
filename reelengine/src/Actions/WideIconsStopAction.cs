/*
 * Stops reels like StopAction but makes reels covered by one wide icon stop together: it finds
 * wide icon parts in the win tapes, groups the reels each one spans, and removes the delay inside
 * a group.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Pulse.Actions;
using Pulse.Actions.Interval;

using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;

namespace ReelEngine.Actions
{
	public class WideIconsStopAction : StopAction
	{
		private readonly IconDescr[] _wideIcons;

		public WideIconsStopAction(ReelsEngine engine, List<List<int>> winTapes, List<Line> winLines, IList<ReelWinPostion> winPositions, int spinStopDelay, IReelSoundModel reelSounds, bool useSounds, bool stopReelsSoundImmediately, List<IconDescr> longIcons)
			: base(engine, winTapes, winLines, winPositions, spinStopDelay, reelSounds, useSounds, stopReelsSoundImmediately)
		{
			_wideIcons = longIcons.Where(descr => descr.Width > 1).ToArray();
		}

		protected override AbstractAction Build()
		{
			List<IList<int>> leftList = new List<IList<int>>();

			for (int i = 0; i < _winTapes.Count; i++)
			{
				List<int> iconId = _winTapes[i];

				for (int j = 0; j < iconId.Count; j++)
				{
					int id = iconId[j];

					// Ids above 100 encode icon index id / 100 and part id % 100; 305 means icon
					// 3, part 5, kept only if the part is below the icon's Length.
					if (100 >= id)
						continue;

					IconDescr wide = _wideIcons.FirstOrDefault(descr => descr.IconIndex == id / 100);
					if (wide == null || id % 100 >= wide.Length)
						continue;

					// Records the reels from this one across the icon's Width, e.g. reel 1 and
					// Width 3 give 1, 2, 3.
					leftList.Add(Enumerable.Range(i, wide.Width).ToArray());
				}
			}

			var actions = new List<AbstractAction>();

			for (var reel = 0; reel < _engine.InternalConfig.ReelCount; reel++)
			{
				bool inList = leftList.Any(reels => reels.Contains(reel));
				bool first = leftList.Any(reels => reels.First() == reel);
				bool last = leftList.Any(reels => reels.Last() == reel);

				// A group's first reel and ungrouped reels wait spinStopDelay, reel 0 included;
				// other reels in a group wait 0.
				actions.Add(first
					? new EmptyIntervalAction(_spinStopDelay)
					: inList
						? new EmptyIntervalAction(0)
						: new EmptyIntervalAction(_spinStopDelay));

				actions.Add(Stop(reel, _winTapes[reel]));
			}

			actions.Add(new ConditionAction(() => _engine.IsSlotStoped));
			return new SequenceAction(actions);
		}
	}
}
