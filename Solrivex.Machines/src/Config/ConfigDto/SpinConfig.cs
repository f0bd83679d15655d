/*
 * JSON shape of one spin mode; the runtime SpinConfig wraps it and converts the raw speed and
 * delays into engine units.
 */
using Pulse.Json;
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.Config.ConfigDto
{
	public class SpinConfig
	{
		/// <summary>
		/// Per-mode anticipation section; SpinConfig.AnticipationConfig builds a new wrapper around
		/// it on each read.
		/// </summary>
		[JsonMember("anticipationParameters")]
		public AnticipationParameters anticipationParameters { get; set; }

		[JsonMember("reels")]
		public List<List<int>> reels { get; set; }

		[JsonMember("noWinReels")]
		public List<List<int>> noWinReels { get; set; }

		/// <summary>
		/// Raw speed; the runtime SpinConfig divides it by 1.7 and scales it by frame rate and
		/// 1136/640.
		/// </summary>
		[JsonMember("spinSpeed")]
		public int spinSpeed { get; set; }

		[JsonMember("nextSpinDelay")]
		public int nextSpinDelay { get; set; }

		[JsonMember("spinDuration")]
		public SpinDuration spinDuration { get; set; }

		[JsonMember("autoSpinNoWinDelay")]
		public int autoSpinNoWinDelay { get; set; }

		[JsonMember("directions")]
		public int[] directions { get; set; }

		[JsonMember("wins")]
		public Wins wins { get; set; }

		/// <summary>
		/// Mapped from "useAnticipation" despite the C# spelling.
		/// </summary>
		[JsonMember("useAnticipation")]
		public bool useAntisipation { get; set; }

		/// <summary>
		/// Read by CollapsingSpinConfig in collapsing games.
		/// </summary>
		[JsonMember("collapsingParameters")]
		public CollapsingParameters collapsingParameters { get; set; }

		[JsonMember("iconWithValuesParameters")]
		public IconWithValuesParameters IconWithValuesParameters { get; set; }
	}

	/// <summary>
	/// The JSON key linesBlink fills winsBlinks and blinkTime fills winsBlinksDuration; SpinConfig
	/// uses winsBlinks minus one, at least 1, as the blink count.
	/// </summary>
	public class Wins
	{
		[JsonMember("linesBlink")]
		public int winsBlinks;

		[JsonMember("blinkTime")]
		public int winsBlinksDuration;
	}

	public class SpinDuration
	{
		/// <summary>
		/// SpinConfig divides the start and stop delays by SpinSpeedMultiplier.
		/// </summary>
		[JsonMember("spinStartDelay")]
		public int spinStartDelay { get; set; }

		[JsonMember("spinStopDelay")]
		public int spinStopDelay { get; set; }

		[JsonMember("startSwingDuration")]
		public int startSwingDuration { get; set; }

		[JsonMember("accelerationDuration")]
		public int accelerationDuration { get; set; }
	}
}
