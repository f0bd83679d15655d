/*
 * Read-only wrapper over the static JSON section; it returns the reel strips, no-win reel strips
 * and icon pool size limits straight from the DTO without copying them.
 */
using ConfigDto = Solrivex.Machines.Slots.Config.ConfigDto;
using ReelEngine.GameConfig;
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.Config
{
	public class StaticConfig : IStaticConfig
	{
		private readonly ConfigDto.StaticConfig _config;

        public StaticConfig(ConfigDto.StaticConfig config)
        {
            _config = config;
        }

        public int[][] SpinedReels => _config.reels;

        public int[][] NoWinReels => _config.noWinReels;

        public Dictionary<string, int> IconPoolMaxSize => _config.IconPoolMaxSize;
	}
}
