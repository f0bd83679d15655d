/*
 * One win entry: an optional index and total, plus the winning name.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Common.Dto
{
public class WheelOfWinsWinStateDTO
{
	[JsonProperty("index")]
	public int? Index;

	[JsonProperty("totalWin")]
	public double? TotalWin;

	[JsonProperty("winningName")]
	public string WinningName;
}
}
