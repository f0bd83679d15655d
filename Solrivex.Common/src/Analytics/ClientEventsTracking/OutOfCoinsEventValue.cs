/*
 * Values for out-of-coins events: opened and closed, plus each sharing or purchase option, tagged
 * with camelCase Description strings.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Analytics.ClientEventsTracking
{
	public enum OutOfCoinsEventValue
	{
		[Description("opened")] Opened,
		[Description("closed")] Closed,
		[Description("socialChannels")] SocialChannels,
		[Description("fbInvite")] FbInvite,
		[Description("viber")] Viber,
		[Description("sms")] Sms,
		[Description("whatsapp")] Whatsapp,
		[Description("buyCoins")] BuyCoins,
		[Description("piggyBank")] PiggyBank
	}
}
