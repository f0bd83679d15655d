/*
 * JSON group of settings for value-carrying icons.
 */
using System.Collections.Generic;
using Pulse.Json;

namespace Solrivex.Machines.Slots.Config.ConfigDto
{
	public class IconWithValuesParameters
	{
		[JsonMember("specGroupTypeNames")]
		public List<string> SpecGroupTypeNames { get; set; }

		/// <summary>
		/// Keys are icon ids as strings; IconWithValuesConfig converts them to int, so each must be
		/// numeric.
		/// </summary>
		[JsonMember("iconWithValueParameters")]
		public Dictionary<string, IconWithValueParameter> IconWithValueParameters { get; set; }
	}
}
