/*
 * JSON shape of the game-wide static section; GameConfig also reuses it to parse other top-level
 * sections for fake reels.
 */
using Pulse.Json;
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.Config.ConfigDto
{
	public class StaticConfig
	{
		[JsonMember("reels")]
		public int[][] reels { get; set; }

		[JsonMember("noWinReels")]
		public int[][] noWinReels { get; set; }

		[JsonMember("spinFramerate")]
		public int spinFramerate { get; set; }

		/// <summary>
		/// Unlike the other keys, this JSON key is capitalised.
		/// </summary>
		[JsonMember("IconPoolMaxSize")]
		public Dictionary<string, int> IconPoolMaxSize { get; set; }
	}
}
