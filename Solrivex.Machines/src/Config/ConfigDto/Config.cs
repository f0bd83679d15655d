/*
 * Root JSON document of a slot game; GameConfig deserializes it into this type and also into a raw
 * dictionary, then wraps each section in a runtime config object.
 */
using Pulse.Json;
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.Config.ConfigDto
{
	public class Config
	{
		[JsonMember("staticConfig")]
		public StaticConfig staticConfig { get; set; }

		[JsonMember("regularSpin")]
		public SpinConfig regularSpin { get; set; }

		[JsonMember("freeSpin")]
		public SpinConfig freeSpin { get; set; }

		[JsonMember("giftSpin")]
		public SpinConfig giftSpin { get; set; }

		[JsonMember("reSpin")]
		public SpinConfig reSpin { get; set; }

		[JsonMember("anticipationParameters")]
		public AnticipationParameters anticipationParameters { get; set; }

		/// <summary>
		/// Each entry carries the same spin and static sections as the root, without modules,
		/// features or named spins.
		/// </summary>
		[JsonMember("moduleConfigs")]
		public Dictionary<string, ModuleConfig> moduleConfigs { get; set; }
		
		// Slot features config
		[JsonMember("featuresConfiguration")]
		public SlotFeaturesConfig SlotFeaturesConfig { get; set; }

		/// <summary>
		/// GameConfig wraps each entry as a SpinConfig that can be fetched by its key.
		/// </summary>
		[JsonMember("namedSpinConfigs")]
		public Dictionary<string, SpinConfig> NamedSpinConfigs { get; set; }

		[JsonMember("iconWithValuesParameters")]
		public IconWithValuesParameters IconWithValuesParameters { get; set; }
	}
}
