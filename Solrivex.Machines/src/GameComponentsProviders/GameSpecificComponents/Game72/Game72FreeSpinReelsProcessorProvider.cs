/*
 * Builds the reel strips used for a free-spins round from the round's name. Numeric tokens in the
 * name choose which of the five reels become solid wild strips. All other reels keep the
 * configured spun reels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game72
{
    internal class Game72FreeSpinReelsProcessorProvider : GameComponentProvider
    {
        private readonly IGameConfig _gameConfig;
        /// <summary>
        /// Template for a fully wild reel: six cells of icon id 2. Each use copies it with ToArray,
        /// so every wild reel gets its own array.
        /// </summary>
        private readonly int[] _wildReel = { 2, 2, 2, 2, 2, 2 };

        public Game72FreeSpinReelsProcessorProvider(ServiceContainer container)
            : base(container)
        {
            _gameConfig = container.GetService<IGameConfigProvider>().GameConfig;
        }

        /// <summary>
        /// The returned function always builds five reels. For example, a name "w_2_4" splits into
        /// "w", "2" and "4", which gives indices 1 and 3. Reels 1 and 3 become wild copies, and
        /// reels 0, 2 and 4 come from StaticConfig.SpinedReels.
        /// </summary>
        public Func<string, int[][]> GetFreeSpinReelsProcessor()
        {
            return freeSpinsName =>
            {
                var wildReels = GetWildReels(freeSpinsName);
                var reelsCount = 5;
                int[][] reels = new int[reelsCount][];
                for (int i = 0; i < reelsCount; i++)
                {
                    reels[i] = wildReels.Contains(i) ? _wildReel.ToArray() : _gameConfig.StaticConfig.SpinedReels[i];
                }

                return reels;
            };
        }

        /// <summary>
        /// Non-numeric tokens are skipped. Numbers are 1-based, so they are shifted down by one. A
        /// token such as "0" or "9" gives an index outside 0–4 and never matches a reel.
        /// </summary>
        private List<int> GetWildReels(string freeSpinsName)
        {
            var keys = freeSpinsName.Split('_');
            List<int> wildReels = new List<int>();
            foreach (var key in keys)
            {
                if (int.TryParse(key, out var reel))
                {
                    wildReels.Add(reel - 1);
                }
            }

            return wildReels;
        }
    }
}
