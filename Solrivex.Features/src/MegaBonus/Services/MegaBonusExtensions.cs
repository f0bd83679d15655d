/*
 * Extension helpers that read the daily bonus wheel DTOs: the roll index for a round, boosters
 * picked by their kind string, and whether the first round landed on a mega bonus wedge. Each
 * returns null or false rather than throwing when the looked-for entry is absent, though they
 * assume the lists they read are present.
 */
using System;
using System.Linq;
using Solrivex.Features.Shop;
using Solrivex.Network.Api.Bonus.Dto;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.MegaBonus.Services
{
	public static class MegaBonusExtensions
	{
		public static RollIndexDTO GetRollIndexDTO(this DailyBonusWheelResultDTO playResult, int round)
		{
			// A null Round counts as 0, so asking for round 0 also matches unnumbered entries;
			// with no match the result is null.
			return playResult.Info.RollIndexes.FirstOrDefault((RollIndexDTO r) => r.Round.GetValueOrDefault() == round);
		}

		public static DailyBonusWheelBoosterDTO GetMegaBonusBooster(this DailyBonusWheelInfoDTO dailyBonusInfo)
		{
			return dailyBonusInfo.GetBooster("add_mega_bonus_button");
		}

		public static DailyBonusWheelBoosterDTO GetPrizeMultiplierBooster(this DailyBonusWheelInfoDTO dailyBonusInfo)
		{
			return dailyBonusInfo.GetBooster("x2_prizes_button");
		}

		private static DailyBonusWheelBoosterDTO GetBooster(this DailyBonusWheelInfoDTO dailyBonusInfo, string boosterType)
		{
			// Null when Boosters is null or the list has no booster of that kind.
			return dailyBonusInfo.Boosters?.FirstOrDefault((DailyBonusWheelBoosterDTO b) => b.Kind == boosterType);
		}

		public static bool IsMegaWin(this DailyBonusWheelResultDTO playResult)
		{
			// The round 1 result is checked against the first wheel; a null index defaults to 0,
			// so wedge 0 is read.
			RollIndexDTO rollIndexDTO = playResult.GetRollIndexDTO(1);
			if (rollIndexDTO != null)
			{
				return playResult.Info.Wheels[0].Wedges[rollIndexDTO.Index.GetValueOrDefault()].Type == MegaBonusConstants.SectorTypes.MegaBonus.GetDescription();
			}
			return false;
		}
	}
}
