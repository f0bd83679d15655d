/*
 * Builds the reel windows shown before any real spin result by slicing the configured no-win reel
 * strips, or the free-spin ones, and keeps them in _init for InitResponse to trim. When the state
 * machine's current response carries ViewReels, the visible rows are copied from it and only the
 * padding rows are random. Otherwise each reel is a random strip window that must pass per-icon
 * count limits and must share no visible icon with its neighbour: reel 1 is checked against reel
 * 0, and the last reel against the one before it. GetInitialReels or
 * GetInitialReelsForFakeResponse must run before InitResponse returns anything.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.AnimationBasedGameEngine.DefaultGame.GameComponentProviders
{
    public class InitialResponseReelsProvider : GameComponentProvider, IInitialReelsProvider, IInitResponsable
    {
        /// <summary>
        /// Caps candidate tries per reel: ++attempts &lt; 100 allows 99 tries. The same value 100
        /// also serves as the threshold and divisor when icon ids are folded for the neighbour
        /// comparison.
        /// </summary>
        private const int MaxReelGenerateAttempts = 100;
        /// <summary>
        /// Static, so all instances draw from one generator.
        /// </summary>
        private static readonly System.Random _rnd = new System.Random();

        /// <summary>
        /// Last generated reels, each with AdditionalUpLines padding rows on top and
        /// AdditionalBottomLines at the bottom; overwritten on every generate call.
        /// </summary>
        private int[][] _init;
        private int _additionalLinesUp;
        private int _additionalLinesBottom;
        /// <summary>
        /// Optional map from icon id to the highest count allowed across all reels of one generated
        /// set; null turns the limit logic off.
        /// </summary>
        private readonly Dictionary<int, int> _iconLimits;

        private GameStateMachine<ISpinResponse> _gameStateMachine;
        /// <summary>
        /// Resolved from the container on first read and cached; GetInitialReelsForFakeResponse
        /// reads the backing field directly only after this getter has filled it.
        /// </summary>
        private GameStateMachine<ISpinResponse> GameStateMachine
        {
            get
            {
                if (_gameStateMachine == null)
                {
                    _gameStateMachine = Container.GetService<IGameStateMachineProvider>().GameStateMachine;
                }

                return _gameStateMachine;
            }
        }

        /// <summary>
        /// Returns null until a reel set exists; otherwise a fresh copy with the padding removed,
        /// e.g. 5 stored rows with 1 up and 1 bottom line give rows 1 to 3.
        /// </summary>
        public List<List<int>> InitResponse
        {
            get
            {
                List<List<int>> init = null;
                if (_init != null && _init.Length > 0)
                {
                    init = new List<List<int>>();

                    for (var i = 0; i < _init.Length; i++)
                    {
                        init.Add(new List<int>());
                        for (var j = _additionalLinesUp; j < _init[i].Length - _additionalLinesBottom; j++)
                        {
                            init[i].Add(_init[i][j]);
                        }
                    }

                }
                return init;
            }
        }

        public InitialResponseReelsProvider(ServiceContainer c, Dictionary<int, int> iconLimits = null) : base(c)
        {
            _iconLimits = iconLimits;
        }

        /// <summary>
        /// Prefers StaticConfig.NoWinReels, falling back to SpinedReels, and swaps in
        /// FreeSpinConfig.noWinReels when the current response is a free spin and that list is
        /// non-empty. Returns _init itself, not a copy.
        /// </summary>
        public int[][] GetInitialReels(uint reelsCount, uint linesCount, InternalReelsConfig internalReelsConfig)
        {
            var gameConfig = Container.GetService<IGameConfigProvider>().GameConfig;

            var noWinReels = gameConfig.StaticConfig.NoWinReels ?? gameConfig.StaticConfig.SpinedReels;
            if (GameStateMachine.CurrentResponse != null && GameStateMachine.CurrentResponse.IsFreeSpins
            ) //Если фриспин.
            {
                if (gameConfig.FreeSpinConfig?.noWinReels != null &&
                    gameConfig.FreeSpinConfig.noWinReels.Any()) // и есть barabani dlya nego.
                {
                    noWinReels =
                        gameConfig.FreeSpinConfig.noWinReels
                            .Select(arg => arg.ToArray()).ToArray();
                }
            }

            var additionalLines = (int)internalReelsConfig.AdditionalLines;
            // Each stored reel is taller than the visible area, e.g. 3 visible lines plus 2
            // additional give 5 rows.
            var resultingLinesCount = (int)linesCount + additionalLines;

            _additionalLinesUp = (int)internalReelsConfig.AdditionalUpLines;
            _additionalLinesBottom = (int)internalReelsConfig.AdditionalBottomLines;

            // Per-icon counters starting at zero; tempLimits carries its counts from reel to reel,
            // so a limit spans the whole set.
            var tempDict = _iconLimits?.ToDictionary(i => i.Key, i => 0);
            var tempLimits = _iconLimits?.ToDictionary(i => i.Key, i => 0);

            _init = new int[reelsCount][];
            for (var i = 0; i < reelsCount; i++)
            {
                var reelIcons = noWinReels[i];
                var rand = new int[resultingLinesCount];
                var attempts = 0;

                // With a known server response, the visible rows must match its ViewReels, so only
                // the padding rows above and below are randomised.
                if (GameStateMachine.CurrentResponse != null && GameStateMachine.CurrentResponse.ViewReels != null)
                {
                    for (var j = 0; j < resultingLinesCount; j++)
                    {
                        if (j < internalReelsConfig.AdditionalUpLines ||
                            j >= resultingLinesCount - internalReelsConfig.AdditionalBottomLines)
                        {
                            // Draws random strip positions until one holds an icon id of at most
                            // 99.
                            while (++attempts < MaxReelGenerateAttempts)
                            {
                                var index = _rnd.Next(0, reelIcons.Length - resultingLinesCount);
                                if (reelIcons[index] > 99)
                                {
                                    continue;
                                }

                                rand[j] = reelIcons[index];
                                break;
                            }
                        }
                        else
                        {
                            // Visible row j maps to ViewReels row j minus AdditionalUpLines, e.g.
                            // with 1 up line, row 1 takes ViewReels[i][0].
                            rand[j] = GameStateMachine.CurrentResponse.ViewReels[i]
                                [(int)(j - internalReelsConfig.AdditionalUpLines)];
                        }
                    }
                }
                else
                {
                    // Counts as they stood before this reel; each candidate starts from them.
                    var reelLimits = tempLimits?.ToDictionary(l => l.Key, l => l.Value);
                    // Each try picks a window start whose icon is at most 99. The upper bound of
                    // strip length minus window height keeps the whole window on the strip, e.g. a
                    // 30-icon strip with 5-row windows gives starts 0 to 24.
                    while (++attempts < MaxReelGenerateAttempts)
                    {
                        var index = _rnd.Next(0, reelIcons.Length - resultingLinesCount);
                        if (reelIcons[index] > 99) // Icon id greater than 99 is forbidden in spined reels.
                        {
                            continue;
                        }

                        // Copies the window, so later replacements do not touch the strip itself.
                        rand = reelIcons.Skip(index).Take(resultingLinesCount).ToArray();

                        if (_iconLimits != null)
                        {
                            // Restarts from the counts before this reel, so a rejected candidate
                            // does not leave its icons counted.
                            tempLimits = reelLimits.ToDictionary(l => l.Key, l => l.Value);
                            for (var j = 0; j < rand.Length; j++)
                            {
                                if (tempLimits.ContainsKey(rand[j]))
                                {
                                    tempLimits[rand[j]]++;
                                }

                                // An icon that pushes its count over the limit is replaced by the
                                // first strip icon of at most 99 that is not forbidden, or by the
                                // first icon of at most 99 if all are forbidden. For example, a
                                // limit of 2 on icon 7 lets the third 7 be swapped.
                                if (_iconLimits.ContainsKey(rand[j]) &&
                                    tempLimits.ContainsKey(rand[j]) &&
                                    _iconLimits[rand[j]] < tempLimits[rand[j]])
                                {
                                    // Forbids every limited icon already at or over its limit, so
                                    // the replacement cannot itself break a limit where another
                                    // choice exists.
                                    var forbidenIcons = _iconLimits.Where(il => tempLimits[il.Key] >= il.Value)
                                        .Select(il => il.Key).ToList();

                                    // For reel 1 and the last reel, the neighbour's icons are
                                    // forbidden too, matching the neighbour check below.
                                    if (i == 1)
                                    {
                                        forbidenIcons.AddRange(
                                            _init[0]); // На второй барабан нужно добавить содержимое первого, что бы 3 одинаквых не подряд не образовывалось
                                    }

                                    if (i == reelsCount - 1)
                                    {
                                        forbidenIcons.AddRange(
                                            _init[reelsCount - 2]); // на последний барабан содержимое предпоследнего
                                    }

                                    rand[j] = reelIcons.Any(icon => icon <= 99 && !forbidenIcons.Contains(icon)) ? reelIcons.FirstOrDefault(icon => icon <= 99 && !forbidenIcons.Contains(icon)) : reelIcons.FirstOrDefault(icon => icon <= 99);

                                    // Counts the replacement, so later rows and reels see it.
                                    if (tempLimits.ContainsKey(rand[j]))
                                    {
                                        tempLimits[rand[j]]++;
                                    }
                                }
                            }
                        }

                        // Folds ids above 100 to id / 100 for comparison, e.g. 305 becomes 3 while
                        // 100 stays 100, then keeps only the visible rows.
                        var linesIcons =
                            rand.Select(iconId => iconId > MaxReelGenerateAttempts ? iconId / MaxReelGenerateAttempts : iconId)
                                .Skip(_additionalLinesUp).Take((int)linesCount).ToArray();
                        // Rejects the candidate if any folded visible icon also appears among reel
                        // 0's folded visible icons.
                        if (i == 1 && _init[0].Select(iconId => iconId > MaxReelGenerateAttempts ? iconId / MaxReelGenerateAttempts : iconId).Skip(_additionalLinesUp).Take((int)linesCount).Intersect(linesIcons).Any())
                        {
                            continue;
                        }

                        // Same test for the last reel against the one before it; with two reels,
                        // both checks compare reel 1 with reel 0.
                        if (i == reelsCount - 1 && _init[reelsCount - 2].Select(iconId => iconId > MaxReelGenerateAttempts ? iconId / MaxReelGenerateAttempts : iconId).Skip(_additionalLinesUp).Take((int)linesCount).Intersect(linesIcons).Any())
                        {
                            continue;
                        }

                        foreach (var iconProp in rand)
                        {
                            if (tempDict != null && tempDict.ContainsKey(iconProp))
                            {
                                tempDict[iconProp]++;
                            }
                        }
                        break;
                    }
                }

                // After running out of tries, rand holds the last candidate drawn, or zeros when
                // every draw hit an id above 99.
                _init[i] = rand;
            }
            return _init;
        }

        /// <summary>
        /// Same generation as GetInitialReels, but it always draws random windows instead of
        /// copying ViewReels. Free-spin strips are used only while the free spins have not reached
        /// the "finished" event, and a fake no-win set named freeSpin_ plus the free-spin name
        /// takes priority over FreeSpinConfig.noWinReels.
        /// </summary>
        public int[][] GetInitialReelsForFakeResponse(uint reelsCount, uint linesCount, InternalReelsConfig internalReelsConfig)
        {
            var gameConfig = Container.GetService<IGameConfigProvider>().GameConfig;

            var noWinReels = gameConfig.StaticConfig.NoWinReels ?? gameConfig.StaticConfig.SpinedReels;
            var gmachResponse = GameStateMachine.CurrentResponse;
            if (gmachResponse != null && gmachResponse.IsFreeSpins && gmachResponse.FreeSpinsInfo.Event != "finished") //Если фриспин.
            {
                if (gameConfig.FreeSpinConfig?.noWinReels != null &&
                    gameConfig.FreeSpinConfig.noWinReels.Any()) // и есть barabani dlya nego.
                {
                    var fakeNowinReels = _gameStateMachine.CurrentResponse != null && _gameStateMachine.CurrentResponse.IsFreeSpins
                        ? gameConfig.GetFakeNoWinReels(
                            $"freeSpin_{_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name}")
                        : null;
                    noWinReels = fakeNowinReels ??
                                 gameConfig.FreeSpinConfig.noWinReels.Select(arg => arg.ToArray()).ToArray();
                }
            }

            var additionalLines = (int)internalReelsConfig.AdditionalLines;
            var resultingLinesCount = (int)linesCount + additionalLines;

            _additionalLinesUp = (int)internalReelsConfig.AdditionalUpLines;
            _additionalLinesBottom = (int)internalReelsConfig.AdditionalBottomLines;

            var tempDict = _iconLimits?.ToDictionary(i => i.Key, i => 0);
            var tempLimits = _iconLimits?.ToDictionary(i => i.Key, i => 0);

            _init = new int[reelsCount][];
            for (var i = 0; i < reelsCount; i++)
            {
                var reelIcons = noWinReels[i];
                var rand = new int[resultingLinesCount];
                var attempts = 0;

                // Counts as they stood before this reel; each candidate starts from them.
                var reelLimits = tempLimits?.ToDictionary(l => l.Key, l => l.Value);
                // Candidate selection, limit replacement and neighbour rejection follow the same
                // steps as the non-ViewReels path of GetInitialReels.
                while (++attempts < MaxReelGenerateAttempts)
                {
                    var index = _rnd.Next(0, reelIcons.Length - resultingLinesCount);
                    if (reelIcons[index] > 99) // Icon id greater than 99 is forbidden in spined reels.
                    {
                        continue;
                    }

                    rand = reelIcons.Skip(index).Take(resultingLinesCount).ToArray();

                    if (_iconLimits != null)
                    {
                        tempLimits = reelLimits.ToDictionary(l => l.Key, l => l.Value);
                        for (var j = 0; j < rand.Length; j++)
                        {
                            if (tempLimits.ContainsKey(rand[j]))
                            {
                                tempLimits[rand[j]]++;
                            }

                            if (_iconLimits.ContainsKey(rand[j]) &&
                                tempLimits.ContainsKey(rand[j]) &&
                                _iconLimits[rand[j]] < tempLimits[rand[j]])
                            {
                                var forbidenIcons = _iconLimits.Where(il => tempLimits[il.Key] >= il.Value)
                                    .Select(il => il.Key).ToList();

                                if (i == 1)
                                {
                                    forbidenIcons.AddRange(
                                        _init[0]); 
                                }

                                if (i == reelsCount - 1)
                                {
                                    forbidenIcons.AddRange(
                                        _init[reelsCount - 2]); 
                                }

                                rand[j] = reelIcons.Any(icon => icon <= 99 && !forbidenIcons.Contains(icon)) ? reelIcons.FirstOrDefault(icon => icon <= 99 && !forbidenIcons.Contains(icon)) : reelIcons.FirstOrDefault(icon => icon <= 99);

                                if (tempLimits.ContainsKey(rand[j]))
                                {
                                    tempLimits[rand[j]]++;
                                }
                            }
                        }
                    }

                    var linesIcons =
                        rand.Select(iconId => iconId > MaxReelGenerateAttempts ? iconId / MaxReelGenerateAttempts : iconId)
                            .Skip(_additionalLinesUp).Take((int)linesCount).ToArray();
                    if (i == 1 && _init[0].Select(iconId => iconId > MaxReelGenerateAttempts ? iconId / MaxReelGenerateAttempts : iconId).Skip(_additionalLinesUp).Take((int)linesCount).Intersect(linesIcons).Any())
                    {
                        continue;
                    }

                    if (i == reelsCount - 1 && _init[reelsCount - 2].Select(iconId => iconId > MaxReelGenerateAttempts ? iconId / MaxReelGenerateAttempts : iconId).Skip(_additionalLinesUp).Take((int)linesCount).Intersect(linesIcons).Any())
                    {
                        continue;
                    }

                    foreach (var iconProp in rand)
                    {
                        if (tempDict != null && tempDict.ContainsKey(iconProp))
                        {
                            tempDict[iconProp]++;
                        }
                    }
                    break;
                }

                _init[i] = rand;
            }
            return _init;
        }

        /// <summary>
        /// Passes the spun reels through untouched and returns the same array reference.
        /// </summary>
        public int[][] GetSpinedReels(int[][] spinedReels)
        {
            return spinedReels;
        }
    }
}
