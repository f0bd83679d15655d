/*
 * Gathers everything a completed purchase returns in JSON: the transaction, card data, statistics,
 * contribution, extra rewards, an alternative payment option, a daily draw and the user. It nests
 * the other payment DTOs, so one deserialize call fills the whole graph. Any nested object whose
 * key is absent stays null, so readers check each one before use.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Payment.Dto
{
	public class FinishedPurchase
	{
		[JsonProperty("additionalData")]
		public AdditionalData AdditionalData;

		[JsonProperty("cpCardData")]
		public ContinuesPurchaseCardData CpCardData;

		[JsonProperty("purchaseTransaction")]
		public PurchaseTransaction PurchaseTransaction;

		[JsonProperty("totalPurchases")]
		public Nullable<int> TotalPurchases;

		[JsonProperty("purchaseStatistics")]
		public PurchaseStatisticsInfo PurchaseStatistics;

		[JsonProperty("completedNow")]
		public Nullable<bool> CompletedNow;

		[JsonProperty("extraRewards")]
		public List<UserReward> ExtraRewards;

		[JsonProperty("contribution")]
		public UserContribution Contribution;

		[JsonProperty("alternativeOption")]
		public PaymentOption AlternativeOption;

		[JsonProperty("dailyDraw")]
		public DailyDraw DailyDraw;

		[JsonProperty("user")]
		public User User;
	}
}
