/*
 * Generates a starting grid of symbol ids, one array per reel, from configured reel strips. It
 * chooses no-win or spun strips, and switches to free-spin strips while the current response is in
 * free spins. Each reel is either built around the visible rows of the current response's
 * ViewReels, with extra rows drawn at random, or cut as a contiguous random window from its strip.
 * A window is then adjusted so per-symbol limits hold across the whole grid, and rejected when it
 * shares visible symbols with the neighbouring reel. The grid is kept in _init with the extra row
 * counts, and InitResponse trims those rows, so it returns null until a generation method has run.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents
{
    #region using directives

    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Pulse;

    using ReelEngine.DefaultGame.GameComponentsProviders;
    using ReelEngine.GameComponents;
    using ReelEngine.GameComponentsProviders;
    using ReelEngine.GameStateMachine;
    using ReelEngine.NetAPI;

    #endregion

    public class ExtendedInitialResponseReelsProvider : GameComponentProvider, IInitialReelsProvider, IInitResponsable
    {
        #region Static Fields

        /// <summary>
        /// One generator shared by every instance, so all providers draw from the same random
        /// sequence.
        /// </summary>
        private static readonly Random _rnd = new Random();

        #endregion

        #region Fields

        /// <summary>
        /// Maximum count per symbol id over every row of the generated grid, extra rows included;
        /// null turns the limit pass off. It is only applied to reels cut as random windows.
        /// </summary>
        private readonly Dictionary<int, int> _iconLimits;

        /// <summary>
        /// Last generated grid, each reel holding linesCount plus the additional lines; read by
        /// InitResponse and by the neighbour checks of later reels.
        /// </summary>
        private int[][] _init;

        /// <summary>
        /// Extra rows above and below the visible area, stored by each generation call so
        /// InitResponse can trim them.
        /// </summary>
        private int _additionalLinesUp;
        private int _additionalLinesBottom;
        /// <summary>
        /// Bounds the retry loops: the pre-increment test stops after 99 draws per reel. It is also
        /// the divisor that normalizes ids before the neighbour comparison.
        /// </summary>
        private const int MaxReelGenerateAttempts = 100;

        #endregion

        #region Properties

        public ExtendedInitialResponseReelsProvider(ServiceContainer c, Dictionary<int, int> iconLimits = null)
            : base(c)
        {
            _iconLimits = iconLimits;
        }

        private GameStateMachine<ISpinResponse> _gameStateMachine;

        /// <summary>
        /// Resolves the state machine from the container on first access and caches it for later
        /// calls.
        /// </summary>
        private GameStateMachine<ISpinResponse> GameStateMachine
        {
            get
            {
                if (_gameStateMachine == null)
                    _gameStateMachine = this.Container.GetService<IGameStateMachineProvider>().GameStateMachine;
                return _gameStateMachine;
            }
        }

        /// <summary>
        /// Returns the last grid with the extra rows removed: each reel keeps indexes from
        /// _additionalLinesUp up to its length minus _additionalLinesBottom. With 3 lines, 1 extra
        /// row on top and 1 at the bottom, a 5-long reel yields rows 1 to 3. Gives null when no
        /// grid has been generated or it is empty.
        /// </summary>
        public List<List<int>> InitResponse
        {
            get
            {
                List<List<int>> result = null;

                if (this._init != null && this._init.Length != 0)
                {
                    result = new List<List<int>>();

                    for (var i = 0; i < this._init.Length; i++)
                    {
                        result.Add(new List<int>());
                        for (var j = this._additionalLinesUp;
                             j < this._init[i].Length - this._additionalLinesBottom;
                             j++)
                        {
                            result[i].Add(this._init[i][j]);
                        }
                    }
                }

                return result;
            }
        }

        #endregion

        #region Public Methods and Operators

        public int[][] GetInitialReels(uint reelsCount, uint linesCount, InternalReelsConfig internalReelsConfig)
        {
            var config = this.Container.GetService<IGameConfigProvider>().GameConfig;

            // Base strips: no-win reels when the static config has them, else the spun reels;
            // strips are indexed by reel number, so there must be at least reelsCount of them.
            var reels = config.StaticConfig.NoWinReels ?? config.StaticConfig.SpinedReels;

            if (GameStateMachine.CurrentResponse != null)
            {
                if (GameStateMachine.CurrentResponse.IsFreeSpins)
                {
                    var configToGenerate = config.GetNamedConfig(GameStateMachine.CurrentResponse.FreeSpinsInfo.Name);
                    // In free spins the config named after the free-spin round wins when it has
                    // any strips, preferring its no-win strips; otherwise non-empty free-spin
                    // no-win strips are used, and failing both the base strips stay.
                    if (configToGenerate != null
                        && (configToGenerate.SpinedReels != null || configToGenerate.noWinReels != null))
                    {
                        if (configToGenerate.noWinReels != null)
                        {
                            reels =
                                configToGenerate.noWinReels.Select(arg => arg.ToArray())
                                    .ToArray();
                        }
                        else if (configToGenerate.SpinedReels != null)
                        {
                            reels =
                                configToGenerate.SpinedReels.Select(arg => arg.ToArray())
                                    .ToArray();
                        }
                    }
                    else if (config.FreeSpinConfig?.noWinReels != null && config.FreeSpinConfig.noWinReels.Any())
                    {
                        reels =
                            config.FreeSpinConfig.noWinReels
                                .Select(arg => arg.ToArray())
                                .ToArray();
                    }
                }
            }

            var additionalLines = (int)internalReelsConfig.AdditionalLines;
            // Reel window height is visible lines plus extra rows, e.g. 3 lines with 2 additional
            // lines gives windows of 5 symbols.
            var totalNumberOfIconsUnderGlass = (int)linesCount + additionalLines;
            this._additionalLinesUp = (int)internalReelsConfig.AdditionalUpLines;
            this._additionalLinesBottom = (int)internalReelsConfig.AdditionalBottomLines;

            // expectedIconCount starts at zero for each limited symbol and counts accepted windows
            // over all reels, so limits apply to the whole screen.
            var expectedIconCount = this._iconLimits?.ToDictionary(i => i.Key, i => 0);

            this._init = new int[reelsCount][];
            for (var reelNum = 0; reelNum < reelsCount; reelNum++)
            {
                var reel = reels[reelNum];

                var initialReel = new int[totalNumberOfIconsUnderGlass];
                var attemptToGenerateIndex = 0;

                // With ViewReels present, the visible rows are copied from the response and only
                // the extra rows are random, so no limits or neighbour checks apply to this reel.
                if (GameStateMachine.CurrentResponse != null
                    && GameStateMachine.CurrentResponse.ViewReels != null)
                {
                    for (var iconNum = 0; iconNum < totalNumberOfIconsUnderGlass; iconNum++)
                    {
                        // Rows in [AdditionalUpLines, total - AdditionalBottomLines) map to view
                        // row iconNum - AdditionalUpLines; with 1 up, 1 bottom and total 5, rows 1
                        // to 3 take view rows 0 to 2 while rows 0 and 4 are drawn.
                        if (iconNum >= internalReelsConfig.AdditionalUpLines
                            && iconNum < totalNumberOfIconsUnderGlass - internalReelsConfig.AdditionalBottomLines)
                        {
                            initialReel[iconNum] =
                                GameStateMachine.CurrentResponse.ViewReels[reelNum][
                                    (int)(iconNum - internalReelsConfig.AdditionalUpLines)];
                        }
                        else
                        {
                            // The attempt counter is shared by all extra rows of this reel; a draw
                            // whose symbol id is above 99 is retried, and once the budget runs out
                            // a row keeps its default 0.
                            while (++attemptToGenerateIndex < MaxReelGenerateAttempts)
                            {
                                // Random.Next excludes its upper bound, so a 20-symbol strip with
                                // windows of 5 gives starts 0 to 14; a strip shorter than the
                                // window makes Next throw.
                                var randomPosition = _rnd.Next(0, reel.Length - totalNumberOfIconsUnderGlass);
                                if (reel[randomPosition] > 99)
                                {
                                    continue;
                                }
                                initialReel[iconNum] = reel[randomPosition];
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // Draws random windows until one passes every check; if all 99 draws are
                    // rejected, the last window assigned is kept, or an all-zero reel if every
                    // start hit an id above 99.
                    while (++attemptToGenerateIndex < MaxReelGenerateAttempts)
                    {
                        var randomPosition = _rnd.Next(0, reel.Length - totalNumberOfIconsUnderGlass);

                        // Only the start symbol is tested against 99; later symbols of the window
                        // may still exceed it.
                        if (reel[randomPosition] > 99)
                        {
                            continue;
                        }
                        initialReel = reel
                            .Skip(randomPosition)
                            .Take(totalNumberOfIconsUnderGlass).ToArray();

                        if (this._iconLimits != null)
                        {
                            // Counts go into a copy so a window rejected below leaves the running
                            // totals untouched.
                            var tempLimits = expectedIconCount.ToDictionary(l => l.Key, l => l.Value);
                            for (var icon = 0; icon < initialReel.Length; icon++)
                            {
                                if (tempLimits.ContainsKey(initialReel[icon]))
                                {
                                    tempLimits[initialReel[icon]]++;
                                }

                                // A symbol that pushes its count past its limit is replaced. The
                                // forbidden set holds every limited symbol already at or over its
                                // limit, plus all symbols of reel 0 when building reel 1 and of
                                // the reel before it when building the last reel. Example: limit
                                // {7: 1}, window [7, 3, 7]: the first 7 brings the count to 1, the
                                // second to 2, which exceeds 1, so it is swapped.
                                if (this._iconLimits.ContainsKey(initialReel[icon])
                                    && tempLimits.ContainsKey(initialReel[icon])
                                    && this._iconLimits[initialReel[icon]] < tempLimits[initialReel[icon]])
                                {
                                    var forbidenIcons =
                                        this._iconLimits.Where(
                                            il => tempLimits[il.Key] >= il.Value)
                                            .Select(il => il.Key)
                                            .ToList();

                                    if (reelNum == 1)
                                    {
                                        forbidenIcons.AddRange(this._init[0]);
                                    }

                                    if (reelNum == reelsCount - 1)
                                    {
                                        forbidenIcons.AddRange(this._init[reelsCount - 2]);
                                    }

                                    // The replacement is the first strip symbol not above 99 and
                                    // not forbidden, else the first not above 99, else 0 from
                                    // FirstOrDefault; it is counted too but not checked again.
                                    initialReel[icon] = reel.Any(
                                            icon1 => icon1 <= 99 && !forbidenIcons.Contains(icon1))
                                        ? reel.FirstOrDefault(
                                            icon1 => icon1 <= 99 && !forbidenIcons.Contains(icon1))
                                        : reel.FirstOrDefault(
                                            icon1 => icon1 <= 99);

                                    if (tempLimits.ContainsKey(initialReel[icon]))
                                    {
                                        tempLimits[initialReel[icon]]++;
                                    }
                                }
                            }
                        }

                        // Visible rows only, with ids above 100 reduced by integer division, e.g.
                        // 305 becomes 3 and so compares equal to 3 in the neighbour checks.
                        var conditionalCheckReel = initialReel
                            .Select(iconId => iconId > MaxReelGenerateAttempts
                                ? iconId / MaxReelGenerateAttempts
                                : iconId)
                            .Skip(this._additionalLinesUp)
                            .Take((int)linesCount)
                            .ToArray();

                        // Reel 1 is redrawn when it shares any normalized visible symbol with reel
                        // 0, and the last reel when it shares one with the reel before it; with
                        // two reels, reel 1 faces both checks against reel 0.
                        if (reelNum == 1
                            && this._init[0]
                            .Select(
                                iconId => iconId > MaxReelGenerateAttempts
                                    ? iconId / MaxReelGenerateAttempts
                                    : iconId)
                            .Skip(this._additionalLinesUp)
                            .Take((int)linesCount)
                            .Intersect(conditionalCheckReel)
                            .Any())
                        {
                            continue;
                        }

                        if (reelNum == reelsCount - 1
                            && this._init[reelsCount - 2]
                            .Select(
                                iconId => iconId > MaxReelGenerateAttempts
                                    ? iconId / MaxReelGenerateAttempts
                                    : iconId)
                            .Skip(this._additionalLinesUp)
                            .Take((int)linesCount)
                            .Intersect(conditionalCheckReel)
                            .Any())
                        {
                            continue;
                        }

                        // Only accepted windows are counted; each candidate starts from these.
                        foreach (var id in initialReel)
                        {
                            if (expectedIconCount != null && expectedIconCount.ContainsKey(id))
                            {
                                expectedIconCount[id]++;
                            }
                        }

                        break;
                    }
                }
                // Stored before the next reel is built, because the neighbour checks and forbidden
                // sets read earlier reels from _init.
                this._init[reelNum] = initialReel;
            }

            return this._init;
        }

        /// <summary>
        /// Same window drawing, limit pass and neighbour checks as GetInitialReels, but every reel
        /// is a random window because ViewReels are ignored, and the strips differ in free spins.
        /// </summary>
        public int[][] GetInitialReelsForFakeResponse(uint reelsCount, uint linesCount, InternalReelsConfig internalReelsConfig)
        {
            var config = Container.GetService<IGameConfigProvider>().GameConfig;

            var reels = config.StaticConfig.NoWinReels ?? config.StaticConfig.SpinedReels;

            var currentResponse = GameStateMachine.CurrentResponse;
            // Strips switch only during free spins whose event is not "finished" and only when the
            // free-spin config has non-empty no-win strips; the named free-spin config used by
            // GetInitialReels is not consulted here.
            if (currentResponse != null
                && currentResponse.IsFreeSpins
                && currentResponse.FreeSpinsInfo.Event != "finished")
            {
                if (config.FreeSpinConfig?.noWinReels != null && config.FreeSpinConfig.noWinReels.Any())
                {
                    // The field was filled by the GameStateMachine read above. Fake no-win strips
                    // looked up under "freeSpin_" plus the round name take precedence, falling
                    // back to the free-spin no-win strips when that lookup gives null.
                    reels = (_gameStateMachine.CurrentResponse != null
                        && _gameStateMachine.CurrentResponse.IsFreeSpins
                                ? config.GetFakeNoWinReels(
                                    $"freeSpin_{_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name}")
                                : null)
                            ?? config.FreeSpinConfig.noWinReels
                                .Select(arg => arg.ToArray())
                                .ToArray();
                }
            }

            var additionalLines = (int)internalReelsConfig.AdditionalLines;
            var totalNumberOfIconsUnderGlass = (int)linesCount + additionalLines;
            _additionalLinesUp = (int)internalReelsConfig.AdditionalUpLines;
            _additionalLinesBottom = (int)internalReelsConfig.AdditionalBottomLines;

            // Running per-symbol totals over accepted windows, starting at zero, as in
            // GetInitialReels.
            var expectedIconCount = this._iconLimits?.ToDictionary(i => i.Key, i => 0);

            this._init = new int[reelsCount][];
            for (uint reelNum = 0; reelNum < reelsCount; reelNum++)
            {
                var reel = reels[reelNum];

                var initialReel = new int[totalNumberOfIconsUnderGlass];
                var attemptToGenerateIndex = 0;

                while (++attemptToGenerateIndex < MaxReelGenerateAttempts)
                {
                    var randomPosition = _rnd.Next(0, reel.Length - totalNumberOfIconsUnderGlass);

                    if (reel[randomPosition]
                        > 99)
                    {
                        continue;
                    }

                    initialReel = reel.Skip(randomPosition).Take(totalNumberOfIconsUnderGlass).ToArray();

                    if (this._iconLimits != null)
                    {
                        var tempLimits = expectedIconCount.ToDictionary(l => l.Key, l => l.Value);
                        for (var icon = 0; icon < initialReel.Length; icon++)
                        {
                            if (tempLimits.ContainsKey(initialReel[icon]))
                            {
                                tempLimits[initialReel[icon]]++;
                            }

                            if (this._iconLimits.ContainsKey(initialReel[icon])
                                && tempLimits.ContainsKey(initialReel[icon])
                                && this._iconLimits[initialReel[icon]] < tempLimits[initialReel[icon]])
                            {
                                var forbidenIcons =
                                    this._iconLimits.Where(
                                        il => tempLimits[il.Key] >= il.Value)
                                        .Select(il => il.Key)
                                        .ToList();

                                if (reelNum == 1)
                                {
                                    forbidenIcons.AddRange(this._init[0]);
                                }

                                if (reelNum == reelsCount - 1)
                                {
                                    forbidenIcons.AddRange(this._init[reelsCount - 2]);
                                }

                                initialReel[icon] = reel.Any(icon1 => icon1 <= 99 && !forbidenIcons.Contains(icon1))
                                    ? reel.FirstOrDefault(
                                        icon1 => icon1 <= 99 && !forbidenIcons.Contains(icon1))
                                    : reel.FirstOrDefault(icon1 => icon1 <= 99);

                                if (tempLimits.ContainsKey(initialReel[icon]))
                                {
                                    tempLimits[initialReel[icon]]++;
                                }
                            }
                        }
                    }

                    var conditionalCheckReel = initialReel
                        .Select(iconId => iconId > MaxReelGenerateAttempts ? iconId / MaxReelGenerateAttempts : iconId)
                        .Skip(this._additionalLinesUp)
                        .Take((int)linesCount)
                        .ToArray();

                    if (reelNum == 1
                        && this._init[0].Select(
                                iconId => iconId > MaxReelGenerateAttempts ? iconId / MaxReelGenerateAttempts : iconId)
                            .Skip(this._additionalLinesUp)
                            .Take((int)linesCount)
                            .Intersect(conditionalCheckReel)
                            .Any())
                    {
                        continue;
                    }

                    if (reelNum == reelsCount - 1
                        && this._init[reelsCount - 2]
                            .Select(
                                iconId => iconId > MaxReelGenerateAttempts ? iconId / MaxReelGenerateAttempts : iconId)
                            .Skip(this._additionalLinesUp)
                            .Take((int)linesCount)
                            .Intersect(conditionalCheckReel)
                            .Any())
                    {
                        continue;
                    }

                    foreach (var id in initialReel)
                    {
                        if (expectedIconCount != null && expectedIconCount.ContainsKey(id))
                        {
                            expectedIconCount[id]++;
                        }
                    }

                    break;
                }

                this._init[reelNum] = initialReel;
            }

            return this._init;
        }

        /// <summary>
        /// Returns the given reels unchanged.
        /// </summary>
        public int[][] GetSpinedReels(int[][] spinedReels)
        {
            return spinedReels;
        }

        #endregion
    }
}
