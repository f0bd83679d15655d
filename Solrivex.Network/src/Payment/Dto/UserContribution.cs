/*
 * One contribution record from JSON: points, user and record ids, a type string and a time, all
 * optional.
 */
using System;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Payment.Dto
{
	public class UserContribution
	{
		[JsonProperty("points")]
		public Nullable<double> Points;

		[JsonProperty("userId")]
		public Nullable<long> UserId;

		[JsonProperty("id")]
		public Nullable<long> Id;

		[JsonProperty("contributionType")]
		public string ContributionType;

		[JsonProperty("time")]
		public Nullable<long> Time;
	}
}
