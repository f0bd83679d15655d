/*
 * Read-only view of one value-carrying icon's settings; it passes flags and values through and
 * supplies a state list when none is configured.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.Config.ConfigDto;
using ReelEngine.GameConfig;

namespace Solrivex.Machines.Slots.Config
{
	public class IconWithValueConfig : IIconWithValueConfig
	{
		private readonly IconWithValueParameter _config;

		public bool ShouldBeMultipliedByBet => _config.ShouldBeMultipliedByBet;

		public bool UseSubTypeForState => _config.UseSubTypeForState;

		public bool UsePositionsWin => _config.UsePositionsWin;

		public List<string> PossibleIconStates
		{
			get
			{
				// A configured list is returned as is, so changes made by callers affect the
				// shared settings; the fallback is a new one-item list built on each read, so
				// changes to it are lost.
				var states = _config.PossibleStates;
				if(states == null)
				{
					states = new List<string>();
					states.Add("default");
				}
				return states;
			}
		}

		public List<double> Values => _config.Values;

		public IconWithValueConfig(IconWithValueParameter config)
		{
			_config = config;
		}
	}
}
