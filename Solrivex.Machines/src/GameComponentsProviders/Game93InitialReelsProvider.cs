/*
 * Generates the starting reel windows shown before a real spin. For each reel it picks a random
 * window from the configured no-win strips, or from the spun strips when there are none. Free
 * spins get a fixed window on reel 1, and reel index 3 always gets a fixed window. Optional
 * per-icon limits cap how often an icon appears across all reels. Reel 1 is rerolled while its
 * visible icons overlap reel 0, and the last reel while they overlap the reel before it. The
 * generated arrays are kept so InitResponse can report their visible rows.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using Pulse;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    public class Game93InitialReelsProvider : GameComponentProvider, IInitialReelsProvider, IInitResponsable
    {
        static readonly Random _rnd = new Random();

        /// <summary>
        /// Full windows from the last GetInitialReels call, including the extra rows above and
        /// below; null until the first call.
        /// </summary>
        int[][] _init;
        public List<List<int>> InitResponse
        {
            get
            {
                List<List<int>> result = null;

                // Trims each stored window to its visible rows. With 1 extra row up, 1 extra row
                // down and a 5-entry window, indices 1 to 3 are returned. Returns null before any
                // reels have been generated.
                if (_init != null && _init.Length > 0)
                {
                    result = new List<List<int>>();
                    for (var reelNumber = 0; reelNumber < _init.Length; reelNumber++)
                    {
                        result.Add(new List<int>());
                        for (var i = _additionalLinesUp; i < _init[reelNumber].Length - _additionalLinesBottom; i++)
                        {
                            result[reelNumber].Add(_init[reelNumber][i]);
                        }
                    }
                }
                return result;
            }
        }

        int _additionalLinesUp;
        int _additionalLinesBottom;
        /// <summary>
        /// Maximum count per icon id across all reels; null turns the limit checks off.
        /// </summary>
        private readonly Dictionary<int, int> _iconLimits;
        /// <summary>
        /// Fixed window given to reel index 3 on every call after the first; _FackeStartBonusReel
        /// is used on the first call.
        /// </summary>
        private readonly int[] _FackeBonusReel = new int[] { 8, 12, 10, 12, 9 };
        private readonly int[] _FackeStartBonusReel = new int[] { 12, 8, 12, 10, 12 };
        /// <summary>
        /// True until the first GetInitialReels call finishes; it selects which fixed array reel 3
        /// gets.
        /// </summary>
        private bool isStartResponse = true;
        public Game93InitialReelsProvider(ServiceContainer c, Dictionary<int, int> iconLimits = null)
            : base(c)
        {
            _iconLimits = iconLimits;
        }

        /// <summary>
        /// Bounds the candidate loop: ++generateAttempts &lt; 100 allows 99 tries per reel. If none
        /// is accepted, the reel keeps whatever window was last built and the limit totals are not
        /// updated. The same constant is the divisor used in the visible-row comparison.
        /// </summary>
        const int MaxReelGenerateAttempts = 100;
        private GameStateMachine<ISpinResponse> _gameStateMachine;

        public int[][] GetInitialReels(uint reelsCount, uint linesCount, InternalReelsConfig internalReelsConfig)
        {
            _gameStateMachine = Container.GetService<IGameStateMachineProvider>().GameStateMachine;
            var gameConfig = Container.GetService<IGameConfigProvider>().GameConfig;
            var isFreeSpin = _gameStateMachine.CurrentResponse.IsFreeSpins;
            // NoWinReels is preferred; SpinedReels is used only when it is null.
            var reels = gameConfig.StaticConfig.NoWinReels ?? gameConfig.StaticConfig.SpinedReels;

            var additLines = (int)internalReelsConfig.AdditionalLines;
            var totalLines = (int)linesCount + additLines;
            _additionalLinesUp = (int)internalReelsConfig.AdditionalUpLines;
            _additionalLinesBottom = (int)internalReelsConfig.AdditionalBottomLines;

            // limits starts each limited symbol at zero and counts accepted windows across reels;
            // each candidate's tempLimits starts from it and is used for the checks.
            var limits = _iconLimits?.ToDictionary(i => i.Key, i => 0);

            _init = new int[reelsCount][];

            for (var reelIndex = 0; reelIndex < reelsCount; reelIndex++)
            {
                var reel = reels[reelIndex];

                var initialReel = new int[totalLines];

                var generateAttempts = 0;
                while (++generateAttempts < MaxReelGenerateAttempts)
                {
                    // The start index is drawn from [0, reel.Length - totalLines), so the window
                    // always fits inside the strip.
                    var startIndex = _rnd.Next(0, reel.Length - totalLines);

                    // A window that starts on an icon id above 99 is rejected, and a new start is
                    // drawn.
                    if (reel[startIndex] > 99)
                        continue;
                    // During free spins reel 1 ignores the strip: the inner rows are set to 1 and
                    // the first and last rows to 12.
                    if (isFreeSpin && reelIndex == 1)
                    {
                        for (var i = 0; i < totalLines; i++)
                        {
                            if (i > 0 && i < totalLines - 1)
                            {
                                initialReel[i] = 1;
                            }
                            else
                            {
                                initialReel[i] = 12;
                            }
                        }
                    }
                    else
                    initialReel = reel.Skip(startIndex).Take(totalLines).ToArray();
                    

                    // The limit check works on a copy, so a rejected candidate leaves the accepted
                    // totals untouched. Each position adds one to its icon's count. Once a limited
                    // icon goes over its cap, that position is replaced.
                    if (_iconLimits != null)
                    {
                        var tempLimits = limits.ToDictionary(l => l.Key, l => l.Value);
                        for (var i = 0; i < initialReel.Length; i++)
                        {
                            var currentIcon = initialReel[i];
                            if (tempLimits.ContainsKey(currentIcon))
                                tempLimits[currentIcon]++;

                            if (!_iconLimits.ContainsKey(currentIcon) || !tempLimits.ContainsKey(currentIcon) ||
                                _iconLimits[currentIcon] >= tempLimits[currentIcon])
                                continue;
                           
                            
                            // Forbidden icons are those at or over their cap. Filling reel 1 also
                            // forbids every icon of reel 0, and filling the last reel forbids
                            // every icon of the reel before it.
                            var forbidenIcons = _iconLimits.Where(il => tempLimits[il.Key] >= il.Value).Select(il => il.Key).ToList();
                            if (reelIndex == 1)
                               forbidenIcons.AddRange(_init[0]);
                              
                            if (reelIndex == reelsCount-1)
                               forbidenIcons.AddRange(_init[reelsCount - 2]);
                    
                            // The replacement is the first strip entry of at most 99 that is not
                            // forbidden. If every such entry is forbidden, it is the first entry
                            // of at most 99; FirstOrDefault gives 0 if the strip has none.
                            initialReel[i] = reel.Any(icon => icon <= 99 && !forbidenIcons.Contains(icon))
                                ? reel.FirstOrDefault(icon => icon <= 99 && !forbidenIcons.Contains(icon))
                                : reel.FirstOrDefault(icon => icon <= 99);

                            // The replacement icon is counted as well; the count of the icon it
                            // replaced is not reduced.
                            if (tempLimits.ContainsKey(initialReel[i]))
                                tempLimits[initialReel[i]]++;

                        }
                    }

                    // Visible rows are compared after dividing ids above 100 by 100, so 305 and 3
                    // both map to 3 and count as the same icon.
                    var result = initialReel.Select(iconId => iconId > MaxReelGenerateAttempts
                                        ? iconId / MaxReelGenerateAttempts
                                        : iconId)
                                        .Skip(_additionalLinesUp).Take((int)linesCount)
                                        .ToArray();
                    // Reel 1 is rerolled if any visible icon also appears on reel 0. The last reel
                    // is rerolled if it shares an icon with the stored window before it, which may
                    // be one of the fixed reel-3 arrays.
                    if (reelIndex == 1 && result.Intersect(_init[0]
                        .Select(iconId => iconId > MaxReelGenerateAttempts
                                        ? iconId / MaxReelGenerateAttempts
                                        : iconId)
                                        .Skip(_additionalLinesUp).Take((int)linesCount)).Any() ||
                        reelIndex == reelsCount - 1 && result.Intersect(_init[reelsCount-2]
                    .Select(iconId => iconId > MaxReelGenerateAttempts
                                    ? iconId / MaxReelGenerateAttempts
                                    : iconId)
                                    .Skip(_additionalLinesUp).Take((int)linesCount)).Any())
                        continue;

                    // An accepted window adds every row to the running limit totals, hidden rows
                    // included.
                    foreach (var resultIcon in initialReel)
                    {
                        if (limits == null || !limits.ContainsKey(resultIcon))
                            continue;

                        limits[resultIcon]++;
                    }
                    break;
                }

                // Reel index 3 always gets a fixed window, and the generated candidate is
                // discarded even though its icons were already added to the limit totals.
                _init[reelIndex] = reelIndex == 3 ? isStartResponse ? _FackeStartBonusReel : _FackeBonusReel : initialReel;
            }

            // Only the first call gives reel 3 the start variant.
            isStartResponse = false;
            return _init;
        }

        public int[][] GetInitialReelsForFakeResponse(uint reelsCount, uint linesCount, InternalReelsConfig internalReelsConfig)
        {

            // Fake responses reuse the same generation, so they also use up the first-call state.
            return GetInitialReels(reelsCount, linesCount, internalReelsConfig);


        }



        public int[][] GetSpinedReels(int[][] spinedReels)
        {

            // Spun reels are returned unchanged.
            return spinedReels;
        }
    }
}
