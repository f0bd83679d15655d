/*
 * Three action choices, implicitly numbered 0 to 2 in declaration order, so reordering them
 * changes their values.
 */
namespace Solrivex.Features.NotEnoughBalance.Services
{
	public enum NotEnoughCoinsAction
	{
		FbInvite,
		SocialChannelsInvite,
		AskForGift
	}
}
