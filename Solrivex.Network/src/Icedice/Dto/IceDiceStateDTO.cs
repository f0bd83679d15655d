/*
 * Full ice-dice game state, also the type of IceDiceRewardDTO.State: campaign, round and cycle
 * counters, dice attempts and progress toward the next die, missions, payment options,
 * compensation, the list of rounds and remaining times. Each scalar is nullable, so fields absent
 * from the JSON stay null.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Solrivex.Network.Api.Icedice.Dto
{
	public class IceDiceStateDTO
	{
		[JsonProperty("campaignId")]
		public Int64? CampaignId;
		[JsonProperty("currentRound")]
		public Int32? CurrentRound;
		[JsonProperty("cycle")]
		public Int32? Cycle;
		[JsonProperty("diceAttempts")]
		public Int32? DiceAttempts;
		[JsonProperty("finished")]
		public Boolean? Finished;
		[JsonProperty("missionsState")]
		public IceDiceMissionsStateDTO MissionsState;
		[JsonProperty("nextDiceGoal")]
		public Double? NextDiceGoal;
		[JsonProperty("nextDiceProgress")]
		public Double? NextDiceProgress;
		[JsonProperty("paymentOptionsWrapper")]
		public SourceAwarePaymentOptionsWrapperDTO PaymentOptionsWrapper;
		[JsonProperty("qb")]
		public Double? Qb;
		[JsonProperty("resourceUrl")]
		public String ResourceUrl;
		[JsonProperty("rewardCompensation")]
		public CompensationDTO RewardCompensation;
		/// <summary>
		/// Each round carries its own steps, so the state nests down to IceDiceRoundStepDTO.
		/// </summary>
		[JsonProperty("rounds")]
		public List<IceDiceRoundStateDTO> Rounds;
		[JsonProperty("timeToBoosterEnd")]
		public Int64? TimeToBoosterEnd;
		[JsonProperty("timeToEnd")]
		public Int64? TimeToEnd;
		[JsonProperty("totalQualifyBet")]
		public Double? TotalQualifyBet;
	}
}
