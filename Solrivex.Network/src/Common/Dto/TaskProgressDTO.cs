/*
 * Progress of one task within a challenge, with current and total counts sent both as longs and as
 * double counterparts.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Common.Dto
{
public class TaskProgressDTO
{
	[JsonProperty("challengeId")]
	public int? ChallengeId;

	[JsonProperty("currentNumber")]
	public long? CurrentNumber;

	[JsonProperty("currentNumberDouble")]
	public double? CurrentNumberDouble;

	[JsonProperty("taskId")]
	public int? TaskId;

	[JsonProperty("totalNumber")]
	public long? TotalNumber;

	[JsonProperty("totalNumberDouble")]
	public double? TotalNumberDouble;
}
}
