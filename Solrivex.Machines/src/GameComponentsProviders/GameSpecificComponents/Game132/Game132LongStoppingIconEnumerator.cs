/*
 * Chooses the icon id shown at each enumeration position of a reel while it spins and stops.
 * GetNext tries its sources in a fixed order: a winning icon, then the mapped stop icons, then the
 * feature strip for feature reels, then the spinning strip, and it falls back to 0. While the
 * reels are stopping, an IconIds icon beside the mapped win area can be swapped for ReplaceId or
 * for a trigger icon, depending on that reel's win tape. The provider builds one enumerator from
 * the game params and state machine it finds in the container.
 */
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Pulse;
using reelengine.pcl.src.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using System.Collections.Generic;
using System.Linq;
using ReelEngine.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game132
{
    public class Game132LongStoppingIconEnumerator : LongStoppingIconEnumerator
    {
        public Game132LongStoppingIconEnumerator(GameStateMachine<ISpinResponse> gameStateMachine, ServiceContainer container, uint reelCount, uint lineCount, List<IconDescr> longIcons, List<int> iconIds, int replaceId = 6) : base(gameStateMachine, reelCount, lineCount, longIcons, iconIds, replaceId)
        {
        }

        public override int GetNext(int reelIndex, uint enumerationIndex)
        {
            // With no spun reels there is nothing to read from, so every position shows icon 0.
            if (_spinedReels.Count <= 0) return 0;

            // -1 means no icon at this position; TryGetSpinnedIcon below uses the same value.
            var return_value = TryGetWinIcon(reelIndex, enumerationIndex);
            if (return_value != -1)
            {
                return return_value;
            }
            else if (_map != null && _map[reelIndex] != null && _map[reelIndex].TryGetValue((int)enumerationIndex, out return_value))
            {
                // While stopping, a mapped icon that isn't long but is listed in IconIds shows
                // ReplaceId instead; a null ReplaceOnReels lets the swap apply on every reel.
                if (IsStopping)
                {
                    if (!IsLong(return_value) && IconIds.Contains(return_value) && (ReplaceOnReels == null || ReplaceOnReels.Contains(reelIndex)))
                    {
                        return ReplaceId;
                    }
                }
                return return_value;
            }
            else if (_currentFeatureReelIndex.Any(cfri => reelIndex == cfri))
            {
                // The modulo wraps the index around the feature strip. For example, index 12 on a
                // 5-icon strip reads _featureReel[2].
                var index = (int)(enumerationIndex % _featureReel.Count);
                return _featureReel[index];
            }
            else
            {
                return_value = TryGetSpinnedIcon(reelIndex, enumerationIndex);
                if (return_value != -1)
                {
                    if (IsStopping)
                    {
                        // The three checks below share one condition: an IconIds icon at the
                        // position right after the first mapped win index, or right before the
                        // last one. They differ only in their final test and are tried in order,
                        // so the first one that passes decides the icon.
                        if (IconIds.Contains(return_value) && (ReplaceOnReels == null || ReplaceOnReels.Contains(reelIndex)) && (MappedWinIndex[reelIndex].First() == enumerationIndex - 1 || MappedWinIndex[reelIndex].Last() == enumerationIndex + 1) && isWinTapeTrigger(WinTapes[reelIndex]))
                        {
                            return ReplaceId;
                        }
                        // In free spins the neighbour takes the tape's first trigger icon from
                        // 21–31 instead, or ReplaceId when the tape has none.
                        if (IconIds.Contains(return_value) && (ReplaceOnReels == null || ReplaceOnReels.Contains(reelIndex)) && (MappedWinIndex[reelIndex].First() == enumerationIndex - 1 || MappedWinIndex[reelIndex].Last() == enumerationIndex + 1) && _gameStateMachine.CurrentResponse.IsFreeSpins)
                        {
                            return GetWinTapeTriggerIcon(WinTapes[reelIndex]);
                        }
                        // Outside the first two cases, a tape holding any icon from 3–6 also
                        // forces ReplaceId.
                        if (IconIds.Contains(return_value) && (ReplaceOnReels == null || ReplaceOnReels.Contains(reelIndex)) && (MappedWinIndex[reelIndex].First() == enumerationIndex - 1 || MappedWinIndex[reelIndex].Last() == enumerationIndex + 1) && IsReelContainsHigh(WinTapes[reelIndex]))
                        {
                            return ReplaceId;
                        }
                        
                    }
                    return return_value;
                }
                // A -1 from the spin strip becomes icon 0.
                return 0;
            }
        }

        /// <summary>
        /// Returns true as soon as one icon on the tape is 3, 4, 5 or 6; an empty tape gives false.
        /// </summary>
        private bool IsReelContainsHigh(int[] reel)
        {
            foreach(var icon in reel)
            {
                switch(icon)
                {
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Scans the tape from the start and returns the first icon in 21–31. Icon 20 passes
        /// isWinTapeTrigger but not this switch, so a tape of only 20s yields ReplaceId.
        /// </summary>
        int GetWinTapeTriggerIcon(int[] reel)
        {
            foreach (var icon in reel)
            {
                switch (icon)
                {
                    case 21:
                    case 22:
                    case 23:
                    case 24:
                    case 25:
                    case 26:
                    case 27:
                    case 28:
                    case 29:
                    case 30:
                    case 31:
                    return icon;
                }
            }
            return ReplaceId;
        }

        /// <summary>
        /// A tape qualifies only if every icon lies in 20–31 and exactly two icons repeat the icon
        /// just before them. Example: {25, 25, 25} counts two repeats and passes, {25, 25, 26}
        /// counts one and fails, and an empty tape counts zero and fails.
        /// </summary>
        bool isWinTapeTrigger(int[] reel)
        {
            int number = 0;
            int previos = -1;
            foreach (var icon in reel)
            {
                if (icon < 20 || icon > 31) return false;
                if(previos == icon) number++;
                else {
                    previos = icon;
                }
            }
            if (number == 2) return true;
            else return false;
        }
    }

    public class Game132LongStoppingIconsEnumeratorProvider : GameComponentProvider, IIconsEnumeratorProvider
    {
        public IIconEnumerator IconEnumerator { get; private set; }

        /// <summary>
        /// Resolves the state machine and game params from the container once, at construction. The
        /// params are cast with as and then read, so the container has to hold a
        /// ReelsSlotGameParams.
        /// </summary>
        public Game132LongStoppingIconsEnumeratorProvider(ServiceContainer c, List<int> iconIds, int replaceId = 6) : base(c)
        {
            var gameParams = c.GetService<IGameParams>() as ReelsSlotGameParams;
            var gameStateMachine = c.GetService<IGameStateMachineProvider>().GameStateMachine;

            IconEnumerator = new Game132LongStoppingIconEnumerator(gameStateMachine, c,
                gameParams.ReelsCount, gameParams.LinesCount, gameParams.LongIcons, iconIds, replaceId);
        }
    }
}
