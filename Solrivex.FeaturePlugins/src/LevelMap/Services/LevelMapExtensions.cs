/*
 * Classifies level-map gifts by their Type string: four types count as invisible, and three mark a
 * gift whose level-up notification follows the reward popup. The list helpers filter gift lists
 * and rewarded steps down to those with a visible gift.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Slots.Dto;

namespace Solrivex.FeaturePlugins.LevelMap.Services
{
	public static class LevelMapExtensions
	{
		public static bool IsInvisibleGift(this LevelMapGiftDTO gift) => IsInvisibleGiftType(gift.Type);
		
		public static bool IsInvisibleGiftType(string giftType) =>
			giftType == "HEAD_LINE_OPEN" ||
			giftType == "CRM_OPEN" ||
			giftType == "CONTEST_BOOSTER_OPEN" ||
			giftType == "CHALLENGE_OPEN";
		
		public static bool NeedLevelUpNotificationAfterRewardPopup(this LevelMapGiftDTO gift) =>
			     gift.Type == "G_WHEEL_OPEN" ||
			     gift.Type == "PIGGY_BANK_OPEN" ||
			     gift.Type == "GABY_GIFT_OPEN";
		
		/// <summary>
		/// Returns null when the list is null or when every gift in it is invisible.
		/// </summary>
		public static LevelMapGiftDTO GetFirstVisibleGift(this List<LevelMapGiftDTO> gifts) => gifts?.FirstOrDefault(gift => !gift.IsInvisibleGift());

		public static IEnumerable<LevelMapRewardedStepDTO> WithoutInvisibleGifts(this IEnumerable<LevelMapRewardedStepDTO> steps)
		{
			// Steps with a null Gifts list are dropped, as are steps whose gifts are all
			// invisible.
			return steps
				.Where(step => step.Gifts != null && step.Gifts.Any(gift => !gift.IsInvisibleGift()));
		}
	}
}
