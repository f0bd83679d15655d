/*
 * JSON shape of one module entry under the root moduleConfigs map, wrapped by GameModuleConfig.
 */
using Pulse.Json;

namespace Solrivex.Machines.Slots.Config.ConfigDto
{
	public class ModuleConfig
	{
		/// <summary>
		/// GameModuleConfig reads spinFramerate from here for every speed conversion, so this
		/// section must be present.
		/// </summary>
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
		[JsonMember("iconWithValuesParameters")]
		public IconWithValuesParameters IconWithValuesParameters { get; set; }
	}
}
