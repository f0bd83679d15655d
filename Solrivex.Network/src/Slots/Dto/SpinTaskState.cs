/*
 * Tracks progress on a spin task: the current number, whether it was rewarded, and the task config
 * id.
 */
namespace Solrivex.Network.Api.Slots.Dto
{
	using Newtonsoft.Json;
	
	public class SpinTaskState
	{
		[JsonProperty("rewarded")]
		public bool? Rewarded;
		[JsonProperty("currentNumber")]
		public long? CurrentNumber;
		/// <summary>
		/// Unlike the other fields this long is not nullable, so a missing key leaves it at 0.
		/// </summary>
		[JsonProperty("taskConfigId")]
		public long TaskConfigId;
	}
}
