// Part of the plain stand-in of the game server (not the real server, which is not rebuilt): the data
// that the app's sign-in and the lobby's flows read, answered with 007's own DTOs. The client
// properties that the client reads without a default (a feature the stand-in serves no state for is
// off), each tier's benefits, the game config's default room of the machines SlotMachines serves, the
// daily bonus's four wheels, and the payment pages: the shop's, with one coins product, and the daily
// bonus's, with one product of wheel spins. The store stand-ins answer a purchase of them unpaid.
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using Solrivex.Network.Api.Bonus.Dto;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Game.Dto;
using Solrivex.Network.Api.Payment.Dto;

namespace GameServer
{
	static class LobbyAnswers
	{
		/// <summary>The client properties every authorization hands out, by key.</summary>
		public static readonly Dictionary<string, string> ClientProperties = new Dictionary<string, string>
		{
			// features whose state the stand-in does not serve: off
			["features.spinnerWinner.enabled"] = "false",
			["features.goldAdventureGame.enabled"] = "false",
			["features.endless_offer.enabled"] = "false",
			["features.hotReels.enabled"] = "false",
			["features.wheelOfWinsHrr.enabled"] = "false",
			["features.videoAds.inboxEnabled"] = "false",
			// no feature patch to download
			["EndlessOffer.resourcePatchUrl"] = "",
			["SnakesAndLadders.resourcePatchUrl"] = "",
			["XmasMagic.resourcePatchUrl"] = "",
			["Tournaments.resourcePatchUrl"] = "",
			["CandylandMagic.resourcePatchUrl"] = "",
			["PuzzleHl.resourcePatchUrl"] = "",
			["AlbumHLV7.resourcePatchUrl"] = "",
			["FantasticRace.resourcePatchUrl"] = "",
			["ScratchCards.resourcePatchUrl"] = "",
			["RubyRush.resourcePatchUrl"] = "",
			["Valdaria.resourcePatchUrl"] = "",
			["CashInVegas.resourcePatchUrl"] = "",
			["Dice.resourcePatchUrl"] = "",
			// the shop's payment page is served; its purchase goes straight to the store
			["features.paymentPage.enabled"] = "true",
			["features.purchase.loginToStorePopupEnabled"] = "false",
			["diagnostics.purchases.failFinishPurchase"] = "false",
			["diagnostics.purchases.fixRecovery"] = "false",
		};

		/// <summary>
		/// Every benefit the client reads, by key, with the value that adds nothing: a multiplier of 1,
		/// or 0 for the ones shown as a check.
		/// </summary>
		public static readonly Dictionary<string, double> Benefits = new Dictionary<string, double>
		{
			["purchase_bonus"] = 1, ["daily_bonus"] = 1, ["gift"] = 1, ["progressive_bonus"] = 1, ["points"] = 1,
			["install_reward"] = 1, ["prize_bonus"] = 1, ["level_up_multiplier"] = 1, ["special_events"] = 0,
			["chat_service"] = 0, ["personal_host"] = 0, ["weekly_specials"] = 0, ["slot_early_access"] = 0,
		};

		/// <summary>The payment pages served, by type, with the type of their one product.</summary>
		static readonly Dictionary<string, string> PageProducts = new Dictionary<string, string>
		{
			["default"] = "coins",
			["daily_bonus_wheel"] = "daily_bonus_wheel",
		};

		/// <summary>One room, "Default", holding every machine SlotMachines serves, open from level 1.</summary>
		public static GameConfigDTO GameConfig() => new GameConfigDTO
		{
			Platform = "android",
			Rooms = new List<RoomDTO>
			{
				new RoomDTO
				{
					Id = 1,
					Title = "Default",
					AvailableFromLevel = 1,
					Games = SlotMachines.Layouts.Keys.Select((id, position) => new Machine
					{
						Id = id,
						Title = "Game " + id,
						Position = position,
						AvailableFromLevel = 1,
						SizeType = "1x1",
						AssetsLocation = "slot" + id,
					}).ToList(),
					FavoriteGames = new List<Machine>(),
				},
			},
		};

		/// <summary>The free wheel and the three paid ones, in round order, each of eight coin wedges; one free spin.</summary>
		public static DailyBonusWheelInfoDTO Wheel() => new DailyBonusWheelInfoDTO
		{
			Attempts = 1,
			Wheels = Enumerable.Range(0, 4).Select(round => new WheelsDTO
			{
				Round = round,
				Wedges = Enumerable.Range(1, 8)
					.Select(wedge => new DailyBonusWheelExposableWedgeDTO { Type = "default", Value = 1000 * wedge * (round + 1) })
					.ToList(),
			}).ToList(),
		};

		/// <summary>A page of each type the request asks for that the stand-in serves, in the asked order.</summary>
		public static PaymentPageResponse PaymentPages(JObject request)
		{
			var pages = ((request?["types"] as JArray)?.Select(type => (string)type) ?? Enumerable.Empty<string>())
				.Where(PageProducts.ContainsKey)
				.Select(type => Page(type, PageProducts.Keys.ToList().IndexOf(type) + 1))
				.ToList();
			return new PaymentPageResponse { PaymentPage = pages.FirstOrDefault(), PaymentPages = pages };
		}

		static PaymentPageDTO Page(string type, int id) => new PaymentPageDTO
		{
			Id = id,
			Type = type,
			PaymentOptions = new List<PaymentOptionDTO>
			{
				new PaymentOptionDTO
				{
					Id = id,
					Type = PageProducts[type],
					Price = 1,
					ProviderProductId = PageProducts[type] + "_1",
					StartValue = 100000,
					EndValue = 100000,
					Enabled = true,
					Default = true,
				},
			},
		};
	}
}
