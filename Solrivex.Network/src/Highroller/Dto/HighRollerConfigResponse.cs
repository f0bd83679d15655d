/*
 * Highroller access configuration read from JSON; every field is nullable, so a property the
 * response leaves out stays null rather than reading as false or zero.
 */
using System;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Highroller.Dto
{
	public class HighRollerConfigResponse
	{
		[JsonProperty("hrrAccessOpen")]
		public Boolean? HrrAccessOpen;
		[JsonProperty("isPromo")]
		public Boolean? IsPromo;
		[JsonProperty("maxUserAge")]
		public Int32? MaxUserAge;
		[JsonProperty("minLevel")]
		public Int32? MinLevel;
		[JsonProperty("minUserAge")]
		public Int32? MinUserAge;
		[JsonProperty("minUserBalance")]
		public Double? MinUserBalance;
		[JsonProperty("minUserVipTier")]
		public Int32? MinUserVipTier;
	}
}
