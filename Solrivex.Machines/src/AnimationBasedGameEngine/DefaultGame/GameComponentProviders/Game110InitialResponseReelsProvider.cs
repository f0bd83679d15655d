/*
 * Builds the starting reel windows shown before any spin, cutting each reel's window at a random
 * offset from no-win reel strips. GetInitialReels retries a reel until its start icon is a plain
 * id, per-icon limits hold across all reels, and reel 1 and the last reel share no visible icon
 * with their neighbour. Accepted windows go into _init. InitResponse then returns those windows
 * without the extra rows above and below.
 */
using ReelEngine.DefaultGame.GameComponentsProviders;
using Pulse;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using System;
using System.Linq;
using System.Collections.Generic;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.GameComponentsProviders;

namespace Solrivex.Machines.Slots.AnimationBasedGameEngine.DefaultGame.GameComponentProviders
{
    public class Game110InitialResponseReelsProvider : GameComponentProvider, IInitialReelsProvider, IInitResponsable
    {
        private static readonly Random _rnd = new Random();

        /// <summary>
        /// The loop pre-increments before comparing, so each reel gets 99 tries.
        /// </summary>
        private const int MaxReelGenerateAttempts = 100;

        private int[][] _init;

        /// <summary>
        /// Set on each GetInitialReels call and used to trim InitResponse, as is
        /// _additionalLinesBottom.
        /// </summary>
        private int _additionalLinesUp;

        private int _additionalLinesBottom;

        /// <summary>
        /// Allowed count per icon id across all reels; null turns the limit checks off.
        /// </summary>
        private readonly Dictionary<int, int> _iconLimits;
        private GameStateMachine<ISpinResponse> _gameStateMachine;
        private GameConfigController _gameConfigController;
        /// <summary>
        /// Resolved from the container on first access and then cached.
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
        public List<List<int>> InitResponse
        {
            get
            {
                List<List<int>> initResponse = null;

                if (_init != null && _init.Length > 0)
                {
                    initResponse = new List<List<int>>();
                    for (int i = 0; i < _init.Length; i++)
                    {
                        initResponse.Add(new List<int>());
                        // With 1 row above and 1 below, a 5-entry window yields its middle 3
                        // entries.
                        for (int j = _additionalLinesUp; j < _init[i].Length - _additionalLinesBottom; j++)
                        {
                            initResponse[i].Add(_init[i][j]);
                        }
                    }
                }

                return initResponse;
            }
        }

        public Game110InitialResponseReelsProvider(ServiceContainer c, Dictionary<int, int> iconLimits = null) : base(c)
        {
            _iconLimits = iconLimits;
            _gameConfigController = c.GetService<GameConfigController>();
        }

        public int[][] GetInitialReels(uint reelsCount, uint linesCount, InternalReelsConfig internalReelsConfig)
        {
            var gameConfig = Container.GetService<IGameConfigProvider>().GameConfig;

            int[][] noWinReels;
            
            // Free-spin strips are looked up by the free-spin name plus "_noWin"; otherwise the
            // static NoWinReels are used, or SpinedReels when those are null.
            if(_gameConfigController != null && GameStateMachine.CurrentResponse.IsFreeSpins)
                noWinReels = _gameConfigController.GetReelsByFreeSpinsName(GameStateMachine.CurrentResponse.FreeSpinsInfo.Name + "_noWin");
            else
                noWinReels = gameConfig.StaticConfig.NoWinReels ?? gameConfig.StaticConfig.SpinedReels;

            var additionalLines = (int)internalReelsConfig.AdditionalLines;
            // For example, 3 lines and 2 extra rows give 5-icon windows.
            var visibleIconCount = (int)linesCount + additionalLines;

            _additionalLinesUp = (int)internalReelsConfig.AdditionalUpLines;
            _additionalLinesBottom = (int)internalReelsConfig.AdditionalBottomLines;

            // iconIdAccumulator starts every limited icon at 0 and counts only accepted windows;
            // tempLimits starts from it for each candidate window.
            Dictionary<int, int> iconIdAccumulator = _iconLimits != null ? _iconLimits.ToDictionary(i => i.Key, i => 0) : null;

            _init = new int[reelsCount][];

            for (int i = 0; i < reelsCount; i++)
            {
                int[] reel = noWinReels[i];

                // When the tries run out, whatever this holds after the last one is stored, even
                // with its checks unmet.
                int[] initReel = new int[visibleIconCount];

                int iconGenerateAttempts = 0;
                while ((++iconGenerateAttempts) < MaxReelGenerateAttempts)
                {
                    // Next excludes its upper bound, so the window fits: a 30-icon strip with
                    // 5-icon windows starts at 0 to 24.
                    int endValue = _rnd.Next(0, reel.Length - visibleIconCount);
                    // A start icon above 99 rejects the window and uses up a try.
                    if (reel[endValue] > 99)
                    {
                        continue;
                    }

                    initReel = reel.Skip(endValue).Take(visibleIconCount).ToArray();

                    if (_iconLimits != null)
                    {
                        // A candidate counts from the accepted totals, so a rejected window leaves
                        // those totals untouched.
                        var tempLimits = iconIdAccumulator.ToDictionary(l => l.Key, l => l.Value);
                        for (int j = 0; j < initReel.Length; j++)
                        {
                            if(tempLimits.ContainsKey(initReel[j]))
                                tempLimits[initReel[j]]++;

                            if (_iconLimits.ContainsKey(initReel[j]) && tempLimits.ContainsKey(initReel[j]) && (_iconLimits[initReel[j]] < tempLimits[initReel[j]]))
                            {
                                // Forbidden icons are each limited icon at or over its limit,
                                // plus, on reel 1 or the last reel, all icons of the neighbouring
                                // reel.
                                var forbidenIcons = _iconLimits.Where(il => tempLimits[il.Key] >= il.Value).Select(il=>il.Key).ToList();

                                if (i == 1)
                                {
                                    forbidenIcons.AddRange(_init[0]);
                                }

                                if (i == reelsCount - 1)
                                {
                                    forbidenIcons.AddRange(_init[reelsCount - 2]);
                                }

                                // The icon becomes the first strip icon of at most 99 that is not
                                // forbidden, else the first icon of at most 99, else 0 from
                                // FirstOrDefault.
                                initReel[j] = reel.Any(icon=>icon <= 99 && !forbidenIcons.Contains(icon))? reel.FirstOrDefault(icon => (icon <= 99) && !forbidenIcons.Contains(icon)) : reel.FirstOrDefault(icon=> icon <= 99 );

                                if(tempLimits.ContainsKey(initReel[j]))
                                    tempLimits[initReel[j]]++;
                            }
                        }
                    }

                    // Ids above 100 become id / 100 (305 becomes 3), and only the visible lines
                    // are compared.
                    var res = initReel.Select(iconId => iconId > 100 ? iconId / 100 : iconId).Skip(_additionalLinesUp).Take((int)linesCount).ToArray();
                    // Reel 1 is retried while it overlaps reel 0, and the last reel likewise
                    // against the reel before it.
                    if (i == 1 && _init[0].Select(iconId => iconId > 100 ? iconId / 100 : iconId).Skip(_additionalLinesUp).Take((int)linesCount).Intersect(res).Any())
                    {
                        continue;
                    }

                    if (i == reelsCount - 1 && _init[reelsCount - 2].Select(iconId => iconId > 100 ? iconId / 100 : iconId).Skip(_additionalLinesUp).Take((int)linesCount).Intersect(res).Any())
                    {
                        continue;
                    }

                    if (_iconLimits != null)
                    {
                        // Only accepted windows add to the totals that later reels are checked
                        // against.
                        foreach (var initIcon in initReel)
                        {
                            if (iconIdAccumulator.ContainsKey(initIcon))
                                iconIdAccumulator[initIcon]++;
                        }
                    }

                    break;
                }

                _init[i] = initReel;
            }

            return _init;
        }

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
