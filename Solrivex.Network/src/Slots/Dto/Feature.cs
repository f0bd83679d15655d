/*
 * Names a feature's special-symbol group, using the MachineStateName type.
 */
namespace Solrivex.Network.Api.Slots.Dto
{
	using Newtonsoft.Json;
	
	public class Feature
	{
		[JsonProperty("specSymbolGroupName")]
		public MachineStateName SpecSymbolGroupName;
	}
}
