/*
 * JSON mapping of the six start delays of a collapse; CollapsingConfig reads them and replaces
 * each with 0 when its speed multiplier exceeds 1.
 */
using Pulse.Json;

namespace Solrivex.Machines.Slots.Config.ConfigDto
{
	public class CollapsingParameters
	{
		[JsonMember("reelFallingStartDelay")]
		public int ReelFallingStartDelay { get; set; }

		[JsonMember("iconFallingStartDelay")]
		public int IconFallingStartDelay { get; set; }

		[JsonMember("reelOutgoingStartDelay")]
		public int ReelOutgoingStartDelay { get; set; }

		[JsonMember("iconOutgoingStartDelay")]
		public int IconOutgoingStartDelay { get; set; }

		[JsonMember("roundFallingStartDelay")]
		public int RoundFallingStartDelay { get; set; }

		[JsonMember("iconShiftStartDelay")]
		public int IconShiftStartDelay { get; set; }
	}
}
