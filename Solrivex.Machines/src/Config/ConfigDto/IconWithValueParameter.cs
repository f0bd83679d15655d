/*
 * JSON settings for one icon that carries values, read through IconWithValueConfig.
 */
using System.Collections.Generic;
using Pulse.Json;

namespace Solrivex.Machines.Slots.Config.ConfigDto
{
	public class IconWithValueParameter
	{
		[JsonMember("shouldBeMultipliedByBet")]
		public bool ShouldBeMultipliedByBet;
		
		[JsonMember("useSubTypeForState")]
		public bool UseSubTypeForState;
		
		/// <summary>
		/// When absent, IconWithValueConfig reports a single "default" state.
		/// </summary>
		[JsonMember("possibleStates")]
		public List<string> PossibleStates { get; set; }
		
		/// <summary>
		/// Filled from the "baseValues" key.
		/// </summary>
		[JsonMember("baseValues")]
		public List<double> Values;
		
		[JsonMember("usePositionsWin")]
		public bool UsePositionsWin;
	}
}
