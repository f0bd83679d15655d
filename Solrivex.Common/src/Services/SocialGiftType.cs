/*
 * Two gift kinds tagged with Description strings "publicGift" and "socialCoins".
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Services
{
	public enum SocialGiftType
	{
		[Description("publicGift")]
		PublicGift,
		[Description("socialCoins")]
		SocialCoins,
	}
}
