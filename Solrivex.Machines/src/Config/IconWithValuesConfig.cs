/*
 * Wraps the icon-values section and exposes its entries keyed by integer icon id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Config.ConfigDto;
using Pulse;
using ReelEngine.GameConfig;

namespace Solrivex.Machines.Slots.Config
{
	public class IconWithValuesConfig : IIconWithValuesConfig
	{
		private readonly ServiceContainer _container;
		private readonly IconWithValuesParameters _config;
		public List<string> SpecGroupTypeNames => _config?.SpecGroupTypeNames;
		/// <summary>
		/// Builds a new dictionary and new wrappers on each read, converting keys such as "12" to
		/// 12; a non-numeric key makes Convert.ToInt32 throw a FormatException. Returns null when
		/// the section or its map is null.
		/// </summary>
		public Dictionary<int, IIconWithValueConfig> IconWithValueConfigs => _config?.IconWithValueParameters?.ToDictionary(iconWithValueParameter => Convert.ToInt32(iconWithValueParameter.Key), iconWithValueParameter => (IIconWithValueConfig)new IconWithValueConfig(iconWithValueParameter.Value));

		public IconWithValuesConfig(ServiceContainer container, IconWithValuesParameters config)
		{
			_container = container;
			_config = config;
		}
	}
}
