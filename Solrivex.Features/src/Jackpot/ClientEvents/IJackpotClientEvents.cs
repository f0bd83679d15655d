/*
 * Jackpot analytics: congrats-popup outcomes with an id and optional extra info, plus info clicks.
 * Each enum value carries its tracked string in a Description attribute.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Features.Jackpot.ClientEvents
{
	public interface IJackpotClientEvents
	{
		void TrackCongrats(JackpotCongratsEventValue eventValue, string id, string additionalInfo = null);

		void TrackInfoClick();
	}

	public enum JackpotCongratsEventValue
	{
		[Description("displayed")]
		Displayed,

		[Description("collected")]
		Collected,

		[Description("closed")]
		Closed,

		[Description("failed")]
		Failed,
	}
}
