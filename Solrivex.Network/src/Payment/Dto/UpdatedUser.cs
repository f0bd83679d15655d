/*
 * Reports changes to a user, mostly as delta fields (experience, score, balance, gems, VIP points,
 * level, lives, USD and others), along with the updated User and a machine id. Every value is
 * nullable, so a delta the server omits stays null, which is distinct from a zero change.
 */
using System;
using Newtonsoft.Json;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Payment.Dto
{
	public class UpdatedUser
	{
		[JsonProperty("experienceDelta")]
		public Nullable<double> ExperienceDelta;

		[JsonProperty("scoreDelta")]
		public Nullable<double> ScoreDelta;

		[JsonProperty("dailyBonusRound")]
		public Nullable<int> DailyBonusRound;

		/// <summary>
		/// Delta types differ: some are doubles, some ints and some longs, so combining them needs
		/// conversions.
		/// </summary>
		[JsonProperty("experienceBoosterDelta")]
		public Nullable<long> ExperienceBoosterDelta;

		[JsonProperty("experienceBoosterType")]
		public string ExperienceBoosterType;

		[JsonProperty("balanceDelta")]
		public Nullable<double> BalanceDelta;

		[JsonProperty("gemsDelta")]
		public Nullable<int> GemsDelta;

		[JsonProperty("freeSpinCount")]
		public Nullable<int> FreeSpinCount;

		[JsonProperty("dailyBonusSpinsDelta")]
		public Nullable<int> DailyBonusSpinsDelta;

		[JsonProperty("vipPointsDelta")]
		public Nullable<long> VipPointsDelta;

		[JsonProperty("user")]
		public User User;

		[JsonProperty("machineId")]
		public Nullable<long> MachineId;

		[JsonProperty("contestBoosterDelta")]
		public Nullable<int> ContestBoosterDelta;

		[JsonProperty("levelDelta")]
		public Nullable<int> LevelDelta;

		[JsonProperty("livesDelta")]
		public Nullable<int> LivesDelta;

		[JsonProperty("usdDelta")]
		public Nullable<double> UsdDelta;
	}
}
