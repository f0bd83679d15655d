/*
 * Builds the starting reel layout by cutting a random window from each reel's configured strip,
 * swapping icons that exceed per-icon caps, and retrying the second and last reels while their
 * visible rows share an icon with the neighbouring reel. GetInitialReels stores the layout and the
 * extra-row offsets on the instance. InitResponse reads that state back as visible rows only, and
 * returns null until a non-empty layout exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameComponents;

namespace Solrivex.Machines.Slots
{
    public class InitialReelsProvider : GameComponentProvider, IInitialReelsProvider, IInitResponsable
    {
        protected static readonly Random _rnd = new Random();

        /// <summary>
        /// The pre-increment loop allows 99 tries per reel. The same value is also the divisor for
        /// ids above it when reels are compared.
        /// </summary>
        protected const int MaxReelGenerateAttempts = 100;
        protected int[][] _init;
        protected int _additionalLinesUp;
        protected int _additionalLinesBottom;
        protected readonly Dictionary<int, int> _iconLimits;

        public List<List<int>> InitResponse
        {
            get
            {
                List<List<int>> result = null;
                if (_init != null && _init.Length != 0)
                {
                    result = new List<List<int>>();
                    for (int i = 0; i < _init.Length; i++)
                    {
                        result.Add(new List<int>());
                        // Drops the extra rows at both ends; for example, a five-row column with
                        // one extra row on each side yields indices 1 to 3.
                        for (int j = _additionalLinesUp; j < _init[i].Length - _additionalLinesBottom; j++)
                            result[i].Add(_init[i][j]);
                    }
                }
                return result;
            }
        }

        public InitialReelsProvider(ServiceContainer c, Dictionary<int, int> iconLimits = null) : base(c)
        {
            _iconLimits = iconLimits;
        }

        public virtual int[][] GetInitialReels(uint reelsCount, uint linesCount, InternalReelsConfig internalReelsConfig)
        {
            IGameConfig gameConfig = Container.GetService<ReelEngine.GameComponentsProviders.IGameConfigProvider>().GameConfig;

            // NoWinReels is used when set; otherwise the spun reels supply one strip per reel
            // index.
            int[][] staticReels = gameConfig.StaticConfig.NoWinReels ?? gameConfig.StaticConfig.SpinedReels;
            int _additionalLines = (int)internalReelsConfig.AdditionalLines;
            int linePerReel = (int)linesCount + _additionalLines;
            _additionalLinesUp = (int)internalReelsConfig.AdditionalUpLines;
            _additionalLinesBottom = (int)internalReelsConfig.AdditionalBottomLines;
            // Counts the icons of accepted windows across all reels, so a cap of 2 means two in the
            // whole layout, not two per reel; each candidate's tempLimits starts from it.
            Dictionary<int, int> _generatedIcons = _iconLimits != null ? _iconLimits.ToDictionary(i => i.Key, i => 0) : null;
            _init = new int[reelsCount][];
            for (int i = 0; i < reelsCount; i++)
            {
                int[] rndReelColumn = staticReels[i];
                int[] rnd = new int[linePerReel];
                int _counter = 0;
                // If no try is accepted, the reel keeps whatever rnd last held, and that window is
                // not added to the counts.
                while (++_counter < MaxReelGenerateAttempts)
                {
                    // The exclusive upper bound keeps every window inside the strip, and a start
                    // cell above 99 is skipped.
                    int rmdVal = _rnd.Next(0, rndReelColumn.Length - linePerReel);
                    if (rndReelColumn[rmdVal] > 99) continue;
                    rnd = rndReelColumn.Skip(rmdVal).Take(linePerReel).ToArray();
                    if (_iconLimits != null)
                    {
                        // A copy is used so that a rejected candidate leaves the running counts
                        // untouched.
                        var tempLimits = _generatedIcons.ToDictionary(l => l.Key, l => l.Value);
                        for (var j = 0; j < rnd.Length; j++)
                        {
                            if (tempLimits.ContainsKey(rnd[j])) tempLimits[rnd[j]]++;
                            if (_iconLimits.ContainsKey(rnd[j]) && tempLimits.ContainsKey(rnd[j]) &&
                                _iconLimits[rnd[j]] < tempLimits[rnd[j]])
                            {
                                // Past the cap, every capped icon at or above its limit is
                                // forbidden, plus the neighbouring reel's icons on the second and
                                // last reels. The first allowed strip icon of 99 or below takes
                                // the slot, or the strip's first such icon if none is allowed.
                                // With a cap of 2 for icon 0, a third 0 brings the count to 3 and
                                // is swapped.
                                var forbidenIcons =
                                    _iconLimits.Where(il => tempLimits[il.Key] >= il.Value).Select(il => il.Key)
                                        .ToList();
                                if (i == 1)
                                    forbidenIcons.AddRange(_init[0]);
                                if (i == reelsCount - 1)
                                    forbidenIcons.AddRange(_init[reelsCount - 2]);
                                rnd[j] = rndReelColumn.Any(icon =>
                                    icon <= 99 && !forbidenIcons.Contains(icon))
                                    ? rndReelColumn.FirstOrDefault(icon =>
                                        icon <= 99 && !forbidenIcons.Contains(icon))
                                    : rndReelColumn.FirstOrDefault(icon => icon <= 99);
                                if(tempLimits.ContainsKey(rnd[j])) tempLimits[rnd[j]]++;
                            }
                        }
                    }
                    // Takes the visible rows, with ids above 100 folded by integer division; for
                    // example, 305 becomes 3.
                    var toUp = rnd.Select(iconId => iconId > MaxReelGenerateAttempts ? iconId / MaxReelGenerateAttempts : iconId).Skip(_additionalLinesUp).Take((int)linesCount).ToArray();
                    // && binds before ||, so reel 1 is tested against reel 0 and the last reel
                    // against the one before it. Any shared visible icon causes a retry.
                    if ((i == 1 &&
                         (_init[0].Select(iconId => iconId > MaxReelGenerateAttempts ? iconId / MaxReelGenerateAttempts : iconId)
                              .Skip(_additionalLinesUp).Take((int)linesCount).Intersect(toUp).Any()) ||
                        (i == reelsCount - 1) &&
                        (_init[reelsCount - 2].Select(iconId =>
                                iconId > MaxReelGenerateAttempts ? iconId / MaxReelGenerateAttempts : iconId)
                            .Skip(_additionalLinesUp).Take((int)linesCount).Intersect(toUp).Any())))
                        continue;
                    // Every row of the accepted window counts, extra rows included.
                    foreach (var iconId in rnd)
                    {
                        if (_generatedIcons == null || !_generatedIcons.ContainsKey(iconId)) continue;
                        _generatedIcons[iconId]++;
                    }
                    break;
                }
                _init[i] = rnd;
            }
            return _init;
        }

        /// <summary>
        /// This also overwrites _init, so InitResponse then reflects this layout.
        /// </summary>
        public int[][] GetInitialReelsForFakeResponse(uint reelsCount, uint linesCount, InternalReelsConfig internalReelsConfig)
        {
            return GetInitialReels(reelsCount, linesCount, internalReelsConfig);
        }

        public int[][] GetSpinedReels(int[][] spinedReels)
        {
            return spinedReels;
        }
    }
}
