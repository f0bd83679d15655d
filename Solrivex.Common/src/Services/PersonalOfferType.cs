/*
 * Two offer kinds; Default is 0 and TrackPersonalOfferSafe's default.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Services
{
	public enum PersonalOfferType
	{
		[Description("default")]
		Default,
		[Description("inbox")]
		Inbox
	}
}
