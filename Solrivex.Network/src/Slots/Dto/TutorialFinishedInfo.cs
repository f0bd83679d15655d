/*
 * Tutorial state: whether the tutorial is finished and the tutorial spin number.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
	public class TutorialFinishedInfo
	{
		[JsonProperty("tutorialFinished")]
		public bool? TutorialFinished;

		[JsonProperty("tutorialSpinNumber")]
		public int? TutorialSpinNumber;
	}
}
